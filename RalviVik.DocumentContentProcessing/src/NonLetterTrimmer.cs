/*
 * Strips unwanted characters from both ends of a string under three policies. Trim keeps letters
 * and currency signs, TrimPunctuation keeps letters and digits, and TrimNumber keeps digits,
 * allowing signs and separators only at the front. Each public policy passes a start predicate and
 * an end predicate to the shared private Trim, which scans inward from both ends. IsClean
 * separately checks that a text holds at most one run of letters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.DocumentContentProcessing
{
   public class NonLetterTrimmer
    {
        /// <summary>
        /// Only these three symbols count as currency, so any other currency sign is trimmed like
        /// punctuation.
        /// </summary>
        static HashSet<char> currency = new HashSet<char> { '€', '$', '£' };
        static bool IsLetterOrCurrency(char c)
        {
            if (Char.IsLetter(c))
                return true;
            return currency.Contains(c);
        }

        /// <summary>
        /// These characters are accepted only at the front, so "-12.5." keeps its sign and decimal
        /// point but loses the trailing '.'.
        /// </summary>
        static HashSet<char> symbolsInNumbersAtStart = new HashSet<char>() { '+', '-', ',', '.' };
        static bool IsValidInNumbers(char c, bool atStart)
        {
            var result = Char.IsDigit(c);
            if (!atStart)
                return result;
            return result || symbolsInNumbersAtStart.Contains(c);
        }

        /// <summary>
        /// Returns a string without all characters other than letters and currency symbols at its front and back
        /// </summary>
        public static string Trim(string toTrim)
        {
            return NonLetterTrimmer.Trim(toTrim, 
                c => !IsLetterOrCurrency(c), 
                c => !IsLetterOrCurrency(c));
        }

        /// <summary>
        /// Returns a string without punctuation and whitespaces at its front and back
        /// </summary>
        public static string TrimPunctuation(string toTrim)
        {
            return NonLetterTrimmer.Trim(toTrim, 
                c => !Char.IsLetterOrDigit(c), 
                c => !Char.IsLetterOrDigit(c));
        }

        public static string TrimNumber(string toTrim)
        {
            return NonLetterTrimmer.Trim(
                toTrim,
                c => !IsValidInNumbers(c, atStart: true),
                c => !IsValidInNumbers(c, atStart: false));
        }

        /// <summary>
        /// Returns a string without the characters matched by the given functions at its front and back
        /// </summary>
        private static string Trim(string toTrim, Func<char, bool> trimThoseCharsAtStart, Func<char, bool> trimThoseCharsAtEnd)
        {
            // Scans forward to the first kept character, then backward but never past start. An
            // input made only of trimmed characters, such as "...", ends with end < start and
            // gives the empty string.
            int start = 0;
            while ((start < toTrim.Length) && (trimThoseCharsAtStart(toTrim.ElementAt(start)) == true))
            {
                start++;
            }

            int end = toTrim.Length - 1;
            for (; end >= start && trimThoseCharsAtEnd(toTrim.ElementAt(end)); end--) ;
            if (end < start)
                return string.Empty;

            // When nothing was trimmed, the input string itself is returned instead of a
            // substring.
            if ((start == 0) && (end == toTrim.Length - 1))
                return toTrim;

            return toTrim.Substring(start, end - start + 1);
        }

        /// <summary>
        /// Returns true when the text holds at most one run of letters, with non-letters allowed
        /// around it. For example, "ab." and "12ab" pass, while "ab cd" fails at 'c' because a
        /// letter follows a non-letter after the first run. Empty text passes.
        /// </summary>
        public static bool IsClean(string text)
        {
            var intoFirstWord = false;
            var beyondFirstWord = false;
            foreach (var c in text)
            {
                if (Char.IsLetter(c))
                {
                    if (!intoFirstWord)
                        intoFirstWord = true;
                    else if (intoFirstWord && beyondFirstWord)
                        return false;
                }
                else
                {
                    // Any non-letter after the first letter ends the first run, so a later letter
                    // makes the text unclean.
                    if (intoFirstWord)
                        beyondFirstWord = true;
                }
            }
            return true;
        }        
    }
}
