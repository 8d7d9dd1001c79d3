/*
 * Rewrites a line's item list in place so that every blank becomes an explicit " " Word with
 * coordinates, positioned according to the reading direction of the neighbouring words.
 * ReplaceSpacesWithWords first drops leading spaces. It then replaces each Space item with a Word
 * placed beside the previous word, and inserts a new space Word between two directly adjacent
 * words whose gap counts as wide under HasSpaceDistance. ComputeReadingDirection uses a word's
 * first character to decide which side the blank goes on.
 */
using System;

namespace RalviVik.DocumentContentProcessing
{
    using RalviVik.DocumentContentProcessing.ContentExtraction;

    public static class DocumentContentFlattenAlgorithms
    {
        public static void ReplaceSpacesWithWords(this Line ln)
        {
            var items = ln.Items;
            if (items == null)
            {
                // A line without an item list is left untouched.
                return;
            }

            // Remove pre-fixed spaces
            while (items.Count > 0 && items[0] as Space != null)
            {
                items.RemoveAt(0);
            }

            // If the line held only spaces, the list is now empty and there is nothing to convert.
            if (items.Count == 0)
            {
                return;
            }

            // isPreWord is true only while the previous item was a word, so gaps are filled
            // between two directly adjacent words and never right after a converted space.
            bool isPreWord = true;
            Word preWord = items[0] as Word;
            for (int i = 1; i < items.Count; i++)
            {
                object curr = items[i];
                var space = curr as Space;
                if (space != null)
                {
                    // The blank copies the previous word's top and height and starts at its right
                    // edge; its width is at least 1, e.g. preWord L=100, W=40 and a space with W=0
                    // give L=140, W=1.
                    var wd = new Word
                    {
                        Value = " ",
                        L = preWord.L + preWord.W,
                        W = Math.Max(1, space.W),
                        T = preWord.T,
                        H = preWord.H
                    };

                    // In right-to-left text the blank sits left of the previous word, e.g. preWord
                    // L=100 and blank W=1 give L=99.
                    if (ComputeReadingDirection(preWord) == ReadingDirection.RightToLeft)
                    {
                        wd.L = preWord.L - wd.W;
                    }

                    items[i] = wd;
                    isPreWord = false;
                }
                else if (curr is Word)
                {
                    var word = curr as Word;
                    if (isPreWord && preWord.HasSpaceDistance(word))
                    {
                        bool isFirstReadingLeftToRight =
                            ComputeReadingDirection(preWord) == ReadingDirection.LeftToRight;
                        bool isSecondReadingLeftToRight =
                            ComputeReadingDirection(word) == ReadingDirection.LeftToRight;

                        var wd = new Word
                        {
                            Value = " ",
                            T = preWord.T,
                            H = preWord.H
                        };

                        // Both left-to-right: the blank spans from preWord's right edge to word's
                        // left edge, e.g. preWord L=100, W=40 and word L=180 give L=140, W=40.
                        if (isFirstReadingLeftToRight && isSecondReadingLeftToRight)
                        {
                            wd.L = preWord.L + preWord.W;
                            wd.W = word.L - wd.L;
                        }
                        else if ((!isFirstReadingLeftToRight) && (!isSecondReadingLeftToRight))
                        {
                            // Both right-to-left: the second word lies to the left, so the blank
                            // spans from its right edge to preWord's left edge.
                            wd.L = word.L + word.W;
                            wd.W = preWord.L - wd.L;
                        }
                        else
                        {
                            // Mixed directions: a one-unit blank placed just after a left-to-right
                            // preWord or just before a right-to-left one.
                            wd.L = isFirstReadingLeftToRight ? preWord.L + preWord.W : preWord.L - 1;
                            wd.W = 1;
                        }

                        // Inserting at i pushes the current word to i+1; the increment moves i
                        // back onto it, so preWord becomes that word and it is not visited twice.
                        items.Insert(i, wd);
                        i++;
                    }

                    preWord = items[i] as Word;
                    isPreWord = true;
                }
            }
        }

        #region Implementation

        private static ReadingDirection ComputeReadingDirection(Word word)
        {
            // A null or empty value counts as left-to-right; otherwise only the first character
            // decides.
            if (string.IsNullOrEmpty(word.Value))
            {
                return ReadingDirection.LeftToRight;
            }

            return Algorithms.ComputeReadingDirection(word.Value[0]);
        }

        #endregion
    }
}
