/*
 * Merges a run of words and spaces into a single Word whose Value is the joined text and whose
 * rectangle is the bounding box of all the words. The TextItemAndLine overload works on the object
 * model and can separate lines with "\n"; the XElement overload works on Wd and Sp elements. Both
 * seed the box with CopyCoordinatesFrom, grow it with Union, and use HasSpaceDistance to decide
 * where extra blanks go. When the input has no words, the result keeps the new Word's initial
 * coordinates and gets an empty Value.
 */
using System;

namespace RalviVik.DocumentContentProcessing
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// An extension class to handle for support functions for IEnumerable
    /// </summary>
    public static class EnumerableExtensions
    {
        #region Public

        /// <summary>
        /// Gets the conatenated string and composite rectangle of the input sequence
        /// </summary>
        /// <param name="items">Text items. </param>
        /// <returns>The <see cref="Word"/>.</returns>
        public static Word GetContentOfTextItemSequence(this IEnumerable<TextItemAndLine> items)
        {
            // Passing no options means no line feeds are inserted.
            return GetContentOfTextItemSequence(items, null);
        }

        public static Word GetContentOfTextItemSequence(
            this IEnumerable<TextItemAndLine> items,
            ContentProcessingOptions contentProcessingOptions)
        {
            bool addLineFeedOnNewLine = false;
            if (contentProcessingOptions != null)
            {
                addLineFeedOnNewLine = contentProcessingOptions.AddLineFeedOnNewLine;
            }

            var builder = new StringBuilder();
            Word unionWord = new Word();
            bool unionWordDataHasBeenCopied = false;
            Word previousWordInItems = null;
            Line previousLine = null;

            // Starts true so leading spaces produce no output, and any run of spaces or separators
            // collapses to a single character.
            bool hasWhiteSpace = true;
            foreach (TextItemAndLine textItemAndLine in items)
            {
                if (textItemAndLine.Item.IsSpace)
                {
                    if (!hasWhiteSpace)
                    {
                        builder.Append(" ");
                        hasWhiteSpace = true;
                    }

                    continue;
                }

                var word = textItemAndLine.Item as Word;
                var line = textItemAndLine.Line;
                if (word == null)
                {
                    throw new ArgumentException("The input sequence must contain only Sp and Wd instances.");
                }

                // The first word seeds the box, so the fresh Word's own coordinates never enter
                // the union.
                if (!unionWordDataHasBeenCopied)
                {
                    unionWord.CopyCoordinatesFrom(word);
                    unionWordDataHasBeenCopied = true;
                }
                else
                {
                    unionWord.Union(word);
                }

                if (previousWordInItems != null)
                {
                    // A line change is detected by Line reference; HasDifferentLine adds a
                    // geometric check (the second word starts more than 2 units below the first's
                    // bottom, or starts left of its right edge).
                    bool hasLineChanged = previousLine != line;
                    if (addLineFeedOnNewLine)
                    {
                        if (hasLineChanged || previousWordInItems.HasDifferentLine(word))
                        {
                            builder.Append("\n");
                            // Marking whitespace here stops a blank from also being appended after
                            // the line feed.
                            hasWhiteSpace = true;
                        }
                    }

                    if (!hasWhiteSpace)
                    {
                        // Moving to a new Line always separates words; within a line they are
                        // separated when the gap exceeds 30 or the overlap exceeds 20 units.
                        if (hasLineChanged || previousWordInItems.HasSpaceDistance(word))
                        {
                            builder.Append(" ");
                            hasWhiteSpace = true;
                        }
                    }
                }

                builder.Append(word.Value);
                previousWordInItems = word;
                previousLine = line;
                hasWhiteSpace = false;
            }

            if (addLineFeedOnNewLine)
            {
                // Each line is trimmed and empty lines are dropped, e.g. " a b \n\n c" becomes "a
                // b\nc".
                unionWord.Value = string.Join(
                    "\n",
                    from s in builder.ToString().Split(new[] { '\n' })
                    let trimmed = s.Trim()
                    where !string.IsNullOrEmpty(trimmed)
                    select trimmed);
            }
            else
            {
                unionWord.Value = builder.ToString().Trim();
            }

            return unionWord;
        }

        /// <summary>
        /// Gets the conatenated string and composite rectangle of the input sequence
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>The <see cref="Word"/>.</returns>
        public static Word GetContentOfTextItemSequence(this IEnumerable<XElement> items)
        {
            var builder = new StringBuilder();
            Word unionWord = new Word();
            bool unionWordDataHasBeenWritten = false;
            XElement previousWordInItems = null;

            foreach (XElement el in items)
            {
                // Here every Sp appends a blank without collapsing; clearing previousWordInItems
                // skips the distance check for the next word, so no second blank is added.
                if (el.Name == Constants.SpName)
                {
                    builder.Append(" ");
                    previousWordInItems = null;
                    continue;
                }

                if (el.Name != Constants.WdName)
                {
                    throw new ArgumentException("The input sequence must contain only Sp and Wd instances.");
                }

                // Only the L, T, W and H attributes are read; the int conversions throw if any of
                // them is missing.
                var word = new RectangleBase { L = el.GetLeft(), H = el.GetHeight(), T = el.GetTop(), W = el.GetWidth() };

                if (!unionWordDataHasBeenWritten)
                {
                    unionWord.CopyCoordinatesFrom(word);
                    unionWordDataHasBeenWritten = true;
                }
                else
                {
                    unionWord.Union(word);
                }

                // Words under different parent elements always count as separated.
                if (previousWordInItems != null && previousWordInItems.HasSpaceDistance(el))
                {
                    builder.Append(" ");
                }

                builder.Append(el.Value);
                previousWordInItems = el;
            }

            // Trim removes only the outer blanks; repeated inner blanks from consecutive Sp
            // elements remain.
            unionWord.Value = builder.ToString().Trim();
            return unionWord;
        }

        /// <summary>
        /// Returns whether the list is null or empty
        /// </summary>
        /// <typeparam name="T">The type of the list's items</typeparam>
        /// <param name="list">The list to check.</param>
        /// <returns>true, if <paramref name="list"/> is null or empty; otherwise false.</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> list)
        {
            // Count() walks the whole sequence when it is not a collection, and a lazy sequence is
            // enumerated again by any later use.
            return list == null || list.Count() == 0;
        }
        #endregion

    }
}
