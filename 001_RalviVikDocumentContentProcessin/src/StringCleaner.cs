namespace RalviVik.DocumentContentProcessing
{
    using System.Text;
    using System.Xml;

    public static class StringCleaner
    {
        #region Public

        /// <summary>
        /// Checks each UTF-16 unit on its own, so any surrogate half fails the test.
        /// </summary>
        public static bool IsXmlSane(string text)
        {
            int length = text.Length;
            for (int i = 0; i < length; i++)
            {
                if (!XmlConvert.IsXmlChar(text[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public static string RemoveInvalidXmlCharacters(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            // Quick path: returns the same instance when nothing must go.
            if (IsXmlSane(s))
            {
                return s;
            }

            // Drops invalid characters, including both halves of surrogate pairs, rather than
            // replacing them.
            int length = s.Length;
            var builder = new StringBuilder(length);

            for (int i = 0; i < length; i++)
            {
                char ch = s[i];

                if (XmlConvert.IsXmlChar(ch))
                {
                    builder.Append(ch);
                }
            }

            return builder.ToString();
        }

        #endregion
    }
}
