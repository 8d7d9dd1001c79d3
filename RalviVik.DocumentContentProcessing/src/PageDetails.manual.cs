namespace RalviVik.DocumentContentProcessing
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.IO;
    using System.Xml.Linq;
    partial class PageDetails {


        public string ToXmlString()
        {
            return SerializerExtensions<PageDetails>.CreateXmlStringFromObject(this);
        }

        public static PageDetails Parse(string xml)
        {
            return SerializerExtensions<PageDetails>.CreateContentFromXmlString(xml);
        }


        public void SaveXml(Stream stream)
        {
            SerializerExtensions<PageDetails>.Write(this, stream);
        }

        public void SaveXml(XmlWriter xmlWriter)
        {
            SerializerExtensions<PageDetails>.Write(this, xmlWriter);
        }

        public XDocument ToXDocument()
        {
            XDocument doc = new XDocument();
            // Disposing the writer flushes everything into doc before it is returned.
            using (XmlWriter writer = doc.CreateWriter())
            {
                SaveXml(writer);
            }
            return doc;
        }


        public static PageDetails Load(string fileName)
        {
            // The file is closed once deserialisation ends, whether it succeeds or throws.
            using (FileStream fs = File.OpenRead(fileName))
            {
                return Load(fs);
            }
        }


        public static PageDetails Load(Stream stream)
        {
            return (PageDetails)SerializerExtensions<PageDetails>.GetXmlSerializer().Deserialize(stream);
        }

        public static PageDetails Load(XmlReader xmlReader)
        {
            return (PageDetails)SerializerExtensions<PageDetails>.GetXmlSerializer().Deserialize(xmlReader);
        }

        private int CalcOptimalSize()
        {
            // as defined by NLP
            ulong desiredArea = 0;
            if (BitsPerPixel < 1) // no info (either missing or bitdepth > 1), e.g. 0
            {
                // this is mostly for PDFs without text; 6291456 will result in sizes of 3145728 x 2 OCR textlines for Latin or 1048576 x 6 
                desiredArea = 6291456;
            }
            else if (BitsPerPixel == 1) 
            {
                // this is for AFAX, when FAX secret mode is enabled (meaning we just forward the original RLE data to OCR engine). Here we don't want to down-sample a lot, because we cannot filter in 1bpp bitmap.
                desiredArea = 12582912; // max 12 MPixels
            }
            else                 // handles 2, 4, 8, 24 - but we don't expect 24 bpp here at all, we need 8-bit grey for NLP processing
            {
                // default
                desiredArea = 5242880;
            }

            desiredArea = Math.Max(desiredArea, 1024ul); // at least area of 1024 pixels

            // Both sides are halved together, so the aspect ratio is kept up to integer rounding.
            // Example: 4000x3000 (12M) against 5242880 becomes 2000x1500 (3M), and 2000 is
            // returned.
            ulong  tmpX = (ulong)this.SizeX;
            ulong  tmpY = (ulong)this.SizeY;
            while (tmpX * tmpY > desiredArea)
            {
                tmpX = tmpX / 2;
                tmpY = tmpY / 2;
            }
            // Returns the longer side, not the area. If SizeX or SizeY is 0, the loop never runs
            // and the result is just the other side.
            return (int)Math.Max(tmpX, tmpY);
        }

        public int GetOptimalSize()
        {
            // Only a positive stored OptimalSize is used as is. 0, which is also the default, or a
            // negative value means it is computed from size and bit depth.
            return (OptimalSize <= 0) ? CalcOptimalSize() : OptimalSize;
        }
    }
}
