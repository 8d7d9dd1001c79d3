/*
 * Writes a page's plain text by walking its Wd and Sp descendants in document order: each word's
 * text, optionally followed by a delimiter, and one blank for each space element. The overloads
 * take an element or an XML string, fill a StringBuilder, or return a string; the StringBuilder
 * path wraps the builder in a StringWriter that reports UTF-8.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Processing of Intellix content
    /// </summary>
    public static class Fulltext
    {
        #region public

        /// <summary>
        /// Writes the fulltext part of this page.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public static void WritePageText(XElement pageElement, TextWriter writer, string delimiter = null)
        {
             // Descendants() returns all nested Wd/Sp elements at any depth in document order, so
             // text from every line and zone of the page is included.
             var content = pageElement.Descendants().Where(el => Constants.wdName == el.Name || Constants.spName == el.Name);
            foreach (var wdSp in content)
            {
                if (wdSp.Name == Constants.wdName)
                {
                    writer.Write(wdSp.Value);
                    if (delimiter != null)
                    {
                        writer.Write(delimiter);
                    }

                    continue;
                }

                // Each Sp yields exactly one blank, whatever its width.
                writer.Write(' ');
            }
        }

        public static void WritePageText(string xmlPageElement, TextWriter writer, string delimiter = null)
        {
            // The root of the parsed string is treated as the page element.
            WritePageText(XDocument.Parse(xmlPageElement).Root, writer, delimiter);
        }

        public static void WritePageText(XElement pageElement, StringBuilder sb)
        {
            // Disposing the writer leaves the text in the caller's builder.
            using (var writer = new StringWriterForXml(sb))
            {
                WritePageText(pageElement, writer);
            }
        }

        public static string GetPageText(XElement pageElement)
        {
            var builder = new StringBuilder();
            WritePageText(pageElement, builder);
            return builder.ToString();
        }

        /// <summary>
        /// StringWriter reports UTF-16 by default; this one reports UTF-8, so anything that asks
        /// the writer for its encoding, such as an XML declaration written through it, sees UTF-8.
        /// </summary>
        private class StringWriterForXml : StringWriter
        {
            public StringWriterForXml(StringBuilder sb)
                : base(sb) { }

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }

        #endregion
    }
}
