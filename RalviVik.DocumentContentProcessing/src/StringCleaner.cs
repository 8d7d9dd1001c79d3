/*
 * Removes characters that XML 1.0 forbids. IsXmlSane scans the string first, so a valid string is
 * returned as the same instance without copying. Otherwise RemoveInvalidXmlCharacters rebuilds it,
 * keeping allowed characters and valid surrogate pairs and dropping everything else.
 */
namespace RalviVik.DocumentContentProcessing
{
    using System.Text;
    using System.Xml;

    public static class StringCleaner
    {
        #region Public

        /// <summary>
        /// Checks each UTF-16 unit; a surrogate half passes only as part of a valid pair.
        /// </summary>
        public static bool IsXmlSane(string text)
        {
            int length = text.Length;
            for (int i = 0; i < length; i++)
            {
                if (!XmlConvert.IsXmlChar(text[i]))
                {
                    // XmlConvert.IsXmlSurrogatePair takes the low half first, so text[i] must be
                    // the high surrogate and text[i+1] the low one.
                    if (i + 1 < length && XmlConvert.IsXmlSurrogatePair(text[i + 1], text[i]))
                    {
                        i++;
                        continue;
                    }

                    return false;
                }
            }

            return true;
        }

        public static string RemoveInvalidXmlCharacters(string s)
        {
            // IsXmlSane dereferences its argument, so null must be returned here before it is
            // called.
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            if (IsXmlSane(s))
            {
                return s;
            }

            // Drops invalid characters, including unpaired surrogate halves, rather than replacing
            // them; valid surrogate pairs are kept.
            int length = s.Length;
            var builder = new StringBuilder(length);

            for (int i = 0; i < length; i++)
            {
                char ch = s[i];

                if (XmlConvert.IsXmlChar(ch))
                {
                    builder.Append(ch);
                }
                else if (i + 1 < length && XmlConvert.IsXmlSurrogatePair(s[i + 1], ch))
                {
                    builder.Append(ch).Append(s[i + 1]);
                    i++;
                }
            }

            return builder.ToString();
        }

        #endregion
    }
}
