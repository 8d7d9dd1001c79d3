using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// The <c>WordSplitter</c> contains functionality to split words
    /// into blocks of letters and non-letters.
    /// </summary>
    public class WordSplitter
    {
        /// <summary>
        /// Splits the given sequence into blocks of letters, digits, and punctuation, if present.
        /// Negative numbers are kept intact, as are sequences consisting only of punctuation.
        /// Leading and terminating punctuation is emitted as a separate split.
        /// </summary>
        /// <param name="characterContainer">Sequence to split.</param>
        /// <returns>List of lengths of the splits. The length of all splits is always equal to the input length</returns>
        /// <throws><see cref="ArgumentException"/> if the input is empty, i.e. <c>If characterContainer.Length == 0</c>.</throws>
        public static List<int> GetSplits(char[] characterContainer)
        {
            // Returns run lengths that always add up to the input length. Example: "(abc12)" gives
            // 1, 3, 2, 1.
            var containerLength = characterContainer.Length;
            // Throws on an empty array.
            if (containerLength == 0)
                throw new ArgumentException("Cannot split an empty sequence of words. This is probably due to the unforseen case that a recognized word does not contain any character.");

            // If the string is a negative number, keep it intact
            if (characterContainer[0] == '-' && characterContainer.Skip(1).Any(c => char.IsDigit(c)) && characterContainer.Skip(1).All(c => IsDigitOrSeparator(c)))
                return new List<int>(1) { containerLength };

            // Leading punctuation
            var wordStart = 0; // This is inclusive.
            // The hyphen is not treated as edge punctuation, so "-abc" keeps its hyphen inside the
            // word.
            while (wordStart < characterContainer.Length && IsTailingPunctuation(characterContainer[wordStart]))
                ++wordStart;

            // Trailing punctuation
            var wordEnd = containerLength; // This is not inclusive, i.e. one past the end.
            // The wordStart bound stops both scans from crossing on an all-punctuation input.
            while (wordStart < wordEnd && IsTailingPunctuation(characterContainer[wordEnd-1]))
                    --wordEnd;

            // The whole string is punctuation. Keep it intact.
            if (wordStart == wordEnd)
                return new List<int>(1) { containerLength };

            // Leading punctuation has been found, so we need to add it as a word
            int splitStart = wordStart;
            // Leading punctuation becomes its own split ahead of the word body.
            var splits = new List<int>();
            if (wordStart > 0)
                splits.Add(wordStart);

            char last = characterContainer[wordStart];
            // Splits at punctuation happen only after a letter or inner punctuation has been seen,
            // so numbers like "1.000,50" stay whole.
            var hasFoundLetterLike = IsLetterLike(last);
            int i = wordStart + 1;
            for (; i < wordEnd; ++i)
            {
                char cur = characterContainer[i];

                if (IsLetterLike(cur))
                    hasFoundLetterLike = true;

                // Each non-alphanumeric character starts a new split once letters are seen, so
                // "a-b" gives 1, 1, 1.
                var currentIsNonLetter = !char.IsLetterOrDigit(cur);
                if (currentIsNonLetter)
                {
                    if (hasFoundLetterLike)
                    {
                        splits.Add(i - splitStart);
                        splitStart = i;
                    }
                }
                else
                {
                    // Returning from punctuation to a letter or digit opens a new split.
                    var lastIsNonLetter = !char.IsLetterOrDigit(last);
                    if (lastIsNonLetter)
                    {
                        if (hasFoundLetterLike)
                        {
                            splits.Add(i - splitStart);
                            splitStart = i;
                        }
                    }
                    else
                    {
                        // Now we have letters next to digits
                        if ((char.IsLetter(last) && char.IsDigit(cur)) ||
                            (char.IsDigit(last) && char.IsLetter(cur)))
                        {
                            splits.Add(i - splitStart);
                            splitStart = i;
                        }
                    }
                }
                last = cur;
            }
            // Closes the last open split of the body.
            splits.Add(i - splitStart);

            // Tailing punctuation part
            if (wordEnd < containerLength)
                splits.Add(containerLength - wordEnd);

            return splits;
        }

        // Currently, there is no specific configuration that does not split on certain tailing punctuation (but less than whitespace)
        // (which could be added by using char.IsWhitespace(c) as the stopping condition). 
        private static bool IsTailingPunctuation(char c)
        {
            // The hyphen is excluded so negative numbers and hyphenated words keep it.
            if (c == '-')
                return false;
            return Char.IsPunctuation(c);
        }

        private static bool IsLetterLike(char c)
        {
            return Char.IsLetter(c) || IsInnerPunctuation(c);
        }

        /// <summary>
        /// Number separators are excluded, so "." or "," between digits does not count as
        /// letter-like.
        /// </summary>
        private static bool IsInnerPunctuation(char c)
        {
            return !IsPartOfNumber(c) && Char.IsPunctuation(c);
        }

        private static bool IsPartOfNumber(char c)
        {
            // The apostrophe and right single quotation mark are accepted as thousands separators.
            return (c == '.'
                 || c == ','
                 || c == '\''
                 || c == '’'); // This latter punctuation character is present in the number-separator range, hence the digit belongs to the number.
        }

        private static bool IsDigitOrSeparator(char c)
        {
            return char.IsDigit(c) || IsPartOfNumber(c);
        }
    }
}
