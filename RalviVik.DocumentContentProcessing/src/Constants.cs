/*
 * Holds the XML namespace and the qualified element names Wd, Sp, Ln, Pages and Page used in the
 * content XML. Each name is stored in a static field with a read-only property that returns it.
 */
namespace RalviVik.DocumentContentProcessing
{
    public static class Constants
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every name
        /// built from it. Otherwise those names would be built from a namespace that is still null.
        /// </summary>
        internal static System.Xml.Linq.XNamespace intellixNamespace = "http://dev.ralvivik.com/public/intellix";
        public  static System.Xml.Linq.XNamespace IntellixXmlNamespace { get { return intellixNamespace; } }

        public static readonly System.Xml.Linq.XName wdName = intellixNamespace + "Wd";
        public static System.Xml.Linq.XName WdName { get { return wdName; } }

        public static readonly System.Xml.Linq.XName spName = intellixNamespace + "Sp";
        public static System.Xml.Linq.XName SpName { get { return spName; } }

        public static readonly System.Xml.Linq.XName lnName = intellixNamespace + "Ln";
        public static System.Xml.Linq.XName LnName { get { return lnName; } }

        private static readonly System.Xml.Linq.XName pagesName = intellixNamespace + "Pages";
        public static System.Xml.Linq.XName PagesName { get { return pagesName; } }
        
        private static readonly System.Xml.Linq.XName pageName = intellixNamespace + "Page";
        public static System.Xml.Linq.XName PageName { get { return pageName; } }

    }
}
