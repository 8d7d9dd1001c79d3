/*
 * Reads a content element's integer L, T, W and H attributes; the explicit XAttribute-to-int
 * conversion throws ArgumentNullException when the attribute is missing and FormatException when
 * its value is not an integer.
 */
using System.Xml.Linq;

namespace RalviVik.DocumentContentProcessing
{
    public static class XElementContentExtensions
    {
        #region Public

        public static int GetLeft(this XElement contentItem)
        {
            return (int)contentItem.Attribute("L");
        }

        public static int GetTop(this XElement contentItem)
        {
            return (int)contentItem.Attribute("T");
        }

        public static int GetWidth(this XElement contentItem)
        {
            return (int)contentItem.Attribute("W");
        }

        public static int GetHeight(this XElement contentItem)
        {
            return (int)contentItem.Attribute("H");
        }

        #endregion
    }
}
