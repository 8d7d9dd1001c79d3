/*
 * Checks the string helpers: removing characters that XML cannot hold, the three trimmers,
 * splitting characters into runs, and reading direction taken from a single character.
 */
using System;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class StringTests
    {
        [Fact]
        public void StringHelpers_CleanTrimSplitAndTellReadingDirection()
        {
            // Both the control character and the lone high surrogate are dropped.
            Assert.Equal("ab", StringCleaner.RemoveInvalidXmlCharacters("a\u0001b\uD800"));
            Assert.False(StringCleaner.IsXmlSane("a\u0001"));
            // A character outside the basic plane is a valid surrogate pair and stays.
            Assert.Equal("a\U0001F600b", StringCleaner.RemoveInvalidXmlCharacters("a\U0001F600\u0001b"));
            Assert.True(StringCleaner.IsXmlSane("a\U0001F600"));
            // A low surrogate before a high one is not a valid pair.
            Assert.False(StringCleaner.IsXmlSane("\uDE00\uD83D"));

            // Only the outer brackets and the final period go; the currency sign and digits stay.
            Assert.Equal("€12abc", NonLetterTrimmer.Trim("(€12abc)."));
            // TrimNumber keeps the minus sign and inner decimal point but drops the leading letter
            // and trailing period.
            Assert.Equal("-1.5", NonLetterTrimmer.TrimNumber("x-1.5."));
            Assert.Equal("a1", NonLetterTrimmer.TrimPunctuation(" (a1)! "));
            // A trailing hyphen still counts as clean, but an inner space does not.
            Assert.True(NonLetterTrimmer.IsClean("ab-"));
            Assert.False(NonLetterTrimmer.IsClean("ab cd"));

            // "(abc12)" splits as "(", "abc", "12", ")".
            Assert.Equal(new[] { 1, 3, 2, 1 }, WordSplitter.GetSplits("(abc12)".ToCharArray()));

            Assert.Equal(ReadingDirection.RightToLeft, Algorithms.ComputeReadingDirection('\u0628'));
            Assert.Equal(ReadingDirection.LeftToRight, Algorithms.ComputeReadingDirection('a'));
        }

        [Fact]
        public void Trimmers_EdgeRules_AllTrimmedGivesEmptyAndUntouchedGivesSameInstance()
        {
            // Input made only of digits and punctuation trims to nothing.
            Assert.Equal(string.Empty, NonLetterTrimmer.Trim("12.-"));
            var clean = "abc";
            // Input needing no change comes back as the same string instance.
            Assert.Same(clean, NonLetterTrimmer.Trim(clean));
            Assert.Same(clean, StringCleaner.RemoveInvalidXmlCharacters(clean));
            // Arabic-Indic digits read left to right inside the Arabic block.
            Assert.Equal(ReadingDirection.LeftToRight, Algorithms.ComputeReadingDirection('\u0663'));
        }

        [Fact]
        public void GetSplits_KeepsNumbersAndPunctuationWhole_SplitsLetterRuns_AndRejectsEmpty()
        {
            Assert.Equal(new[] { 3 }, WordSplitter.GetSplits("-12".ToCharArray()));
            Assert.Equal(new[] { 8 }, WordSplitter.GetSplits("1.000,50".ToCharArray()));
            Assert.Equal(new[] { 3 }, WordSplitter.GetSplits("?!.".ToCharArray()));
            // A hyphen between letters is its own run, unlike the minus in "-12".
            Assert.Equal(new[] { 1, 1, 1 }, WordSplitter.GetSplits("a-b".ToCharArray()));
            Assert.Throws<ArgumentException>(() => WordSplitter.GetSplits(new char[0]));
        }
    }
}
