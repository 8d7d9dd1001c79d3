/*
 * A generic XmlSerializer wrapper for type T. One serializer per closed type T is built in a
 * static field and shared by every write and read. Writes go to a string, an XDocument, a file, a
 * stream or an existing XmlWriter; reads come from a string, a file or a stream.
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RalviVik.DocumentContentProcessing
{
    public static class SerializerExtensions<T>
    {
        public static XmlSerializer GetXmlSerializer()
        {
            return serializer;
        }

        /// <summary>
        /// The initializer runs once per closed type T; if T cannot be serialized, the failure
        /// surfaces as TypeInitializationException on first use.
        /// </summary>
        static XmlSerializer serializer = new XmlSerializer(typeof(T));

        #region Serializer Methods

        public static string CreateXmlStringFromObject(T obj)
        {
            var sb = new System.Text.StringBuilder();

            // An XmlWriter over a StringBuilder writes a utf-16 XML declaration.
            using (var writer = XmlWriter.Create(sb))
            {
                WriteObject(obj, writer, serializer);
                return sb.ToString();
            }
        }

        public static XDocument CreateXDocumentFromObject(T obj)
        {
            var doc = new XDocument();
            // The writer adds nodes directly to the new XDocument.
            using (var writer = doc.CreateWriter())
            {
                WriteObject(obj, writer, serializer);
                return doc;
            }
        }

        public static void Write(T content, string outputFile)
        {
            // UTF-8 controls both the bytes and the declaration; an existing file is overwritten.
            var settings = new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8 };
            using (XmlWriter writer = XmlWriter.Create(outputFile, settings))
            {
                WriteObject(content, writer, serializer);
            }
        }

        public static void Write(T content, XmlWriter writer)
        {
            WriteObject(content, writer, serializer);
        }

        public static void Write(T content, Stream outputStream)
        {
            var settings = new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8 };
            // CloseOutput keeps its default of false, so the caller's stream stays open after the
            // writer is disposed.
            using (XmlWriter writer = XmlWriter.Create(outputStream, settings))
            {
                WriteObject(content, writer, serializer);
            }
        }

        /// <summary>
        /// The serializer is a parameter, so callers may pass one other than the shared instance.
        /// </summary>
        public static void WriteObject(T obj, XmlWriter writer, XmlSerializer serializer)
        {
            serializer.Serialize(writer, obj);
        }

        #endregion

        #region Deserializer Methods

        public static T CreateContentFromXmlString(string xml)
        {
            using (StringReader sr = new StringReader(xml))
            {
                // XML whose root does not match T makes Deserialize throw
                // InvalidOperationException.
                return ((T)(GetXmlSerializer().Deserialize(sr)));
            }
        }

        public static T Read(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                return Read(fs);
            }
        }

        public static T Read(Stream stream)
        {
            return ((T)(GetXmlSerializer().Deserialize(stream)));
        }

        #endregion
    }
}
