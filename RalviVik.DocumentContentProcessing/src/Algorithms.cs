using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Static helpers for locating text on a recognized page. Coordinates are integers in a shared
    /// unit; page widths and rotation offsets are computed in twips (1440 per inch).
    /// </summary>
    public static class Algorithms
    {
        /// <summary>
        /// Value key used to recognise a word position already emitted; two words with identical L,
        /// T, W and H count as the same position.
        /// </summary>
        private struct RectStruct
        {
            public int L, T, W, H;
        }
        /// <summary>
        /// Shared space item appended after each line's words so text from several lines reads as
        /// one sequence.
        /// </summary>
        private static Space mySpace = new Space();

        private const double KTwipsPerInch = 1440d;

        /// <summary> Get all words from <paramref name="content"/> whose middle is contained by <paramref name="rectangle"/>. </summary>
        public static List<Word> WordsInRectangle(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            // Only the word midpoint is tested, so a word that straddles the border is included
            // when its centre lies inside.
            return content.Words().Where(w => w.IsMiddleIn(rectangle)).ToList();
        }

        /// <summary> Returns true if <paramref name="inner"/>'s center is contained by <paramref name="outer"/>.</summary>
        public static bool IsMiddleIn(this IDocumentContentRectangleBase inner, IDocumentContentRectangleBase outer)
        {
            // Integer division: a word at T=100 with H=15 has its middle at 107. The comparisons
            // are strict, so a midpoint exactly on an edge is outside.
            var innerRectMidY = inner.T + (inner.H) / 2;
            var outerRectBottom = outer.T + (outer.H);
            if (!(outer.T < innerRectMidY && innerRectMidY < outerRectBottom))
                return false;

            var innerRectMidX = inner.L + (inner.W) / 2;
            var outerRectRight = outer.L + (outer.W);
            return (outer.L < innerRectMidX && innerRectMidX < outerRectRight);
        }

        /// <summary> Returns true if <paramref name="inner"/>'s center is contained by <paramref name="outer"/>.</summary>
        public static bool IsMiddleIn(this System.Xml.Linq.XElement inner, IDocumentContentRectangleBase outer)
        {
            var innerRectMidY = inner.GetTop() + (inner.GetHeight()) / 2;
            var outerRectBottom = outer.T + (outer.H);
            if (!(outer.T < innerRectMidY && innerRectMidY < outerRectBottom))
                return false;

            var innerRectMidX = inner.GetLeft() + (inner.GetWidth()) / 2;
            var outerRectRight = outer.L + (outer.W);
            return (outer.L < innerRectMidX && innerRectMidX < outerRectRight);
        }

        /// <summary>
        /// Enumerates the words of all lines intersecting the given rectangle which are inside the rectangle
        /// according to <paramref name="isInsideFunc"/>, separated by single spaces. Each word position is
        /// returned only once.
        /// </summary>
        /// <param name="content">Content for which to find lines. </param>
        /// <param name="rectangle">Rectangle within which to find lines.</param>
        /// <param name="isInsideFunc">A function to determine whether or not we are inside. </param>
        /// <returns>Non-overlapping text items within the given rectangle.</returns>
        private static IEnumerable<TextItemAndLine> GetTextItemWithLineSequenceWithinRectangle(
            this PageContent content, 
            IDocumentContentRectangleBase rectangle, 
            Func<IDocumentContentRectangleBase, IDocumentContentRectangleBase, bool> isInsideFunc = null)
        {
            // Keyed on coordinates, not references, so the same word reached through two
            // intersecting lines is yielded only once.
            var alreadySeen = new HashSet<RectStruct>();
            // By default we operate on midpoints
            isInsideFunc = isInsideFunc ?? Algorithms.IsMiddleIn;

            // Enumerate all lines in content which intersect with the rectangle.
            var lines = content.Lines();
            foreach (var line in lines)
            {
                // If the current line intersects with the searched rectangle, we start checking.
                if (rectangle.DoRectanglesIntersect(line)) 
                {
                    // We want to have exactly one space after each rectangle.
                    bool addedSpace = true;

                    // Starting with addedSpace true suppresses a space before the first word of a
                    // line; consecutive spaces collapse into one.
                    foreach (var item in line.Items.OfType<IWordOrSpace>())
                    {
                        // Either word is added or a space.
                        if (item is Space)
                        {
                            if (!addedSpace)
                                yield return TextItemAndLine.Create(item, line);
                            addedSpace = true;
                        }
                        else if (item is Word)
                        {
                            var word = item as Word;
                            // Only words inside the rectangle are added.
                            if (isInsideFunc(word, rectangle))
                            {
                                RectStruct structForWord = new RectStruct() { L = word.L, T = word.T, H = word.H, W = word.W };

                                // HashSet.Add returns false for a duplicate position; a skipped
                                // duplicate leaves addedSpace unchanged, so no extra space follows
                                // it.
                                if (alreadySeen.Add(structForWord))
                                {
                                    yield return TextItemAndLine.Create(item, line);
                                    addedSpace = false;
                                }
                            }
                        }
                    }

                    // Append a trailing space that makes multiple lines appear in reading sequence.
                    if (!addedSpace)
                        yield return TextItemAndLine.Create(mySpace, line);
                }
            }
        }

        /// <summary>
        /// Returns the closest text that one can find to the left of the given rectangle.
        /// Text on the left will be searched within a delta around the top and bottom side of the rectangle.
        /// If <paramref name="trimm"/> is true, non-letters are trimmed from the words, otherwise only punctuation.
        /// </summary>
        public static Word GetNearestTextLeftOfRectangle(
            this PageContent content, 
            IDocumentContentRectangleBase rectangle, 
            bool trimm = true)
        {
            // The search strip spans from the page's left edge up to the field, so label text
            // anywhere to the left on the same band can match.
            var rectLeft = GetLeftRectangleForContextSearch(rectangle);
            var lines = content.GetLeftContextLines(rectLeft);

            return ComputeContext(lines, rectLeft, readFromRightToLeft: true, trimm: trimm);
        }

        /// <summary>
        /// Returns the closest text that one can find to the right of the given rectangle.
        /// Text on the right will be searched within a delta around the top and bottom side of the rectangle.
        /// </summary>
        public static Word GetNearestTextRightOfRectangle(
            this PageContent content,
            IDocumentContentRectangleBase rectangle,
            bool trimm = true)
        {
            // The search strip runs from the field's right edge to the page width, so the page
            // width must be known in twips.
            var rectRight = GetRightRectangleForContextSearch(rectangle, content);
            var lines = content.GetRightContextLines(rectRight);

            return ComputeContext(lines, rectRight, readFromRightToLeft: false, trimm: trimm);
        }

        /// <summary>
        /// Returns the closest text that one can find above of the given rectangle.
        /// Text above will be searched within a delta around the left and right side of the rectangle.
        /// </summary>
        public static Word GetNearestTextUpperOfRectangle(
            this PageContent content,
            IDocumentContentRectangleBase rectangle)
        {
            var rectUpper = GetUpperRectangleForContextSearch(rectangle);

            // Filled by GetUpperContextLines with the band of the chosen line; words are then
            // filtered against that band, not the first search rectangle.
            RectangleBase upperContextRect;
            var lines = content.GetUpperContextLines(rectUpper, out upperContextRect);

            return ComputeContext(
                            lines,
                            upperContextRect,
                            readFromRightToLeft: true,
                            trimm: true);
        }

        /// <summary>
        /// Returns all the texts that one can find above in the closest context of the given rectangle.
        /// </summary>
        public static List<Word> GetNearestTextDirectlyAboveRectangle(
            this PageContent content,
            IDocumentContentRectangleBase rectangle)
        {
            var rectUpper = GetUpperRectangleForContextSearch(rectangle);
            RectangleBase upperContextRect;
            // searchLeft false keeps the band to the chosen line's own horizontal extent, so only
            // text directly above is returned.
            var lines = content.GetUpperContextLines(rectUpper, out upperContextRect,false);

            // Returns an empty list when no line lies above within the search area.
            return lines.SelectMany(l => l.Words()).Where(w => w.IsMiddleIn(upperContextRect)).ToList();
        }

        /// <summary>
        /// Returns the closest text that one can find below the given rectangle.
        /// Text below will be searched within a delta around the left and right side of the rectangle.
        /// </summary>
        public static Word GetNearestTextBelowRectangle(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            var rectLower = GetLowerRectangleForContextSearch(rectangle);
            RectangleBase lowerContextRect;
            var lines = content.GetLowerContextLines(rectLower, out lowerContextRect);

            return ComputeContext(
                            lines, 
                            lowerContextRect,
                            readFromRightToLeft: true,
                            trimm: true);
        }

        /// <summary>
        /// Reads words from the given lines outward from the field and stops at the first gap wider
        /// than 1500 units. For right-to-left reading, words are inserted at the front so the
        /// result is still in left-to-right order.
        /// </summary>
        private static Word ComputeContext(
            IEnumerable<Line> lines,
            IDocumentContentRectangleBase rectangle,
            bool readFromRightToLeft,
            bool trimm = true)
        {
            /// State variables.
            List<TextItemAndLine> textSequence = new List<TextItemAndLine>();
            // Overwritten on both branches below; the line order is set only by the reading
            // direction.
            var readingLines = lines.ToArray();

            // Order the lines based on the reading direction. 
            if (readFromRightToLeft)
                readingLines = 
                    // Order by distance from right.
                    lines.OrderByDescending(x => x.L + x.W)
                    .ToArray();
            else
                readingLines =
                    // Order by distance from left.
                    lines.OrderBy(x => x.L + x.W)
                    .ToArray();

            /// If we encounter a gap that is too wide, we stop and prevent further sequence extension.
            int indexOfLastWord = -1;

            // Lines are sorted by their right edge: nearest to the field first when reading
            // leftward, leftmost first when reading rightward.
            for (int currentLineIndex = 0; currentLineIndex < readingLines.Length; ++currentLineIndex)
            {
                /// Extract the current line we work on together with its context.
                var currentLine = readingLines[currentLineIndex];

                /// From the current line extract the actual text.
                var currentLineWordsOrdered = currentLine.Words()
                    .Where(x => x.IsMiddleIn(rectangle));
                // Words are ordered by right edge too, so each line is scanned from the field
                // outward.
                currentLineWordsOrdered = readFromRightToLeft ?
                    currentLineWordsOrdered.OrderByDescending(x => x.L + x.W)
                    : currentLineWordsOrdered.OrderBy(x => x.L + x.W);

                /// Iterate the current line content.
                foreach (var word in currentLineWordsOrdered.ToArray())
                {
                    // Use trimming by default.
                    var trimmedString = word.Value;

                    // Trim keeps only letters and currency symbols at the ends, so a label like
                    // "Total:" becomes "Total"; TrimPunctuation also keeps digits.
                    if (trimm)
                        trimmedString = NonLetterTrimmer.Trim(trimmedString);
                    else
                        trimmedString = NonLetterTrimmer.TrimPunctuation(trimmedString);

                    // Trimming may result in the empty string in case the word was only punctuation.
                    if (trimmedString == string.Empty)
                        continue;

                    // The first accepted word is never checked against a gap, so the nearest word
                    // is always taken even if it is far from the field.
                    if (indexOfLastWord != -1)
                    {
                        // The gap runs from the previous word's far edge to this word's near edge, in either reading direction.
                        var distanceFromLastToCurrentWord = Math.Abs((readFromRightToLeft ? word.L + word.W : word.L) - indexOfLastWord);

                        // If the gap between this and the previous word is too large, we abort the reading.
                        if (distanceFromLastToCurrentWord > 1500)
                        {
                            // Returns what was read up to the gap; the farther words are dropped.
                            return textSequence.GetContentOfTextItemSequence();
                        }
                    }

                    // Update the index of the last word.
                    indexOfLastWord = readFromRightToLeft ? word.L : word.L + word.W;

                    // Construct structures to hold content and position excluding trimmed string.
                    var wordItem = new Word() { Value = trimmedString };
                    // The stored word keeps the original coordinates but carries the trimmed text.
                    wordItem.CopyCoordinatesFrom(word);
                    var textItemAndLine = TextItemAndLine.Create(wordItem, readingLines[currentLineIndex]);

                    if (readFromRightToLeft)
                        textSequence.Insert(0, textItemAndLine);
                    else
                        textSequence.Add(textItemAndLine);
                }
            }

            return textSequence.GetContentOfTextItemSequence();
        }

        /// <summary>
        /// Return a rectangle which indicates the search area left of
        /// <paramref name="rectangle"/>. We return this rectangle to allow for visual analysis
        /// if necessary.
        /// </summary>
        private static RectangleBase GetLeftRectangleForContextSearch(IDocumentContentRectangleBase rectangle)
        {                                                             
            // Width equals the field's left coordinate, so the strip ends exactly where the field
            // starts. Example: a field at L=3000 gives a strip 0..3000.
            var resultRectangle = new RectangleBase()
            {
                L = 0, // Left most point
                T = rectangle.T,
                W = rectangle.L, // Only one side without intersection
                H = rectangle.H
            };

            // Extend by 0.5% to get better intersections for all lines we are interested in.
            var delta = (int)(0.005 * resultRectangle.W);
            // The margin is 0.5% of the strip width, not of the height: a 3000-wide strip grows by
            // 15 above and 15 below.
            resultRectangle.T -= delta;
            resultRectangle.H += 2 * delta;
            
            return resultRectangle;
        }

        private static RectangleBase GetRightRectangleForContextSearch(IDocumentContentRectangleBase rectangle, PageContent content)
        {
            // Width is page width minus the field's right edge; a field reaching past the page
            // edge gives a negative width.
            var resultRectangle = new RectangleBase()
            {
                L = rectangle.L + rectangle.W,
                T = rectangle.T,
                W = (int)content.GetWidthInTwips() - rectangle.L - rectangle.W, // Up to the right edge of the page
                H = rectangle.H
            };

            // Extend by 0.5% to get better intersections for all lines we are interested in.  
            var delta = (int)(0.005 * resultRectangle.W);
            resultRectangle.T -= delta;
            resultRectangle.H += 2 * delta;

            return resultRectangle;
        }

        /// <summary>
        /// Return a rectangle which indicates the search area above.
        /// </summary>
        private static RectangleBase GetUpperRectangleForContextSearch(IDocumentContentRectangleBase rectangle)
        {
            int limitFactorHeight = 5;
            // Height is five times the field height but capped by the space above the field, less
            // a 10-unit gap, and never below zero. Example: T=200, H=100 gives min(190, 500) =
            // 190.
            var height =   Math.Min(Math.Max(0, rectangle.T - 10),
                                    rectangle.H * limitFactorHeight);
            // The strip ends 10 units above the field's top, so the field's own line is not picked
            // up.
            var resultRectangle = new RectangleBase()
            {
                T = rectangle.T - 10 - height,
                L = rectangle.L,
                W = rectangle.W,
                H = height
            };

            // Extend by 0.5% to get better intersections for all lines we are interested in.
            var delta = (int)(0.005 * resultRectangle.H);
            // Horizontal margin is 0.5% of the strip height, so a 190-high strip widens by 0 after
            // integer truncation.
            resultRectangle.L -= delta;
            resultRectangle.W += 2 * delta;

            return resultRectangle;
        }

        /// <summary>
        /// Return a rectangle which indicates the search area below.
        /// </summary>
        private static RectangleBase GetLowerRectangleForContextSearch(IDocumentContentRectangleBase rectangle)
        {
            int limitFactorHeight = 5;
            // No page-bottom cap, unlike the upper search; the strip may reach past the page.
            var height = rectangle.H * limitFactorHeight;

            // The strip starts 10 units below the field's bottom edge.
            var resultRectangle = new RectangleBase()
            {
                T = rectangle.T + rectangle.H + 10,
                L = rectangle.L,
                W = rectangle.W,
                H = height
            };

            // Extend by 0.5% to get better intersections for all lines we are interested in.
            var delta = (int)(0.005 * resultRectangle.H);
            resultRectangle.L -= delta;
            resultRectangle.W += 2 * delta;

            return resultRectangle;
        }

        /// <summary>
        /// Returns all lines which are left of the given rectangle.
        /// The actual content may be split, therefore you need to read the content in the correct order.
        /// </summary>
        private static IEnumerable<Line> GetLeftContextLines(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            // Lines are chosen by vertical overlap first, then the one nearest the field, then any
            // lines level with it within 2% on top and bottom.
            List<Line> linesIntersectingRectLeft = new List<Line>();

            // Enumerate all lines in content which intersect with the rectangle.
            var lines = content.Lines();

            foreach (var line in lines)
            {
                if (rectangle.DoRectanglesIntersect(line))
                {
                    linesIntersectingRectLeft.Add(line);
                }
            }

            /// If we have not found any lines return bail.
            if (linesIntersectingRectLeft.Count == 0)
                return linesIntersectingRectLeft;

            /// Now we compute for each line the intersection with our input rectangle.
            var linesWithIntersectionHeight = linesIntersectingRectLeft.Select(x => Tuple.Create(x, Algorithms.YAxisOverlapping(x, rectangle)));

            /// The maximum intersection identifies that line which is the most similar.
            var maximumIntersection = linesWithIntersectionHeight.Max(x => x.Item2);

            /// Select all lines with the maximum intersection.
            var maximumIntersectionLines = linesWithIntersectionHeight.Where(x => x.Item2 == maximumIntersection).Select(x => x.Item1);

            /// From the lines which are the most similar, select the rightmost.
            var rightmostLineBorder = maximumIntersectionLines.Max(x => x.L + x.W);

            /// Might be more than one?
            var rightMostLine = maximumIntersectionLines.Where(x => x.L + x.W == rightmostLineBorder).First();

            /// Select all lines which are within a certain threshold to the reference line.
            var contextLines = maximumIntersectionLines.Where(x => AreWithinRange(x.T, rightMostLine.T) && AreWithinRange(x.T + x.H, rightMostLine.T + rightMostLine.H));

            // The returned sequence is lazy and is evaluated when the caller enumerates it.
            return contextLines;
        }

        /// <summary>
        /// Returns all lines which are right of the given rectangle.
        /// The actual content may be split, therefore you need to read the content in the correct order.
        /// </summary>
        private static IEnumerable<Line> GetRightContextLines(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            // Same selection as the left search, but the reference line is picked by its left
            // coordinate.
            List<Line> linesIntersectingRectRight = new List<Line>();

            // Enumerate all lines in content which intersect with the rectangle.
            var lines = content.Lines();

            foreach (var line in lines)
            {
                if (rectangle.DoRectanglesIntersect(line))
                {
                    linesIntersectingRectRight.Add(line);
                }
            }

            /// If we have not found any lines return bail.
            if (linesIntersectingRectRight.Count == 0)
                return linesIntersectingRectRight;

            /// Now we compute for each line the intersection with our input rectangle.
            var linesWithIntersectionHeight = linesIntersectingRectRight.Select(x => Tuple.Create(x, Algorithms.YAxisOverlapping(x, rectangle)));

            /// The maximum intersection identifies that line which is the most similar.
            var maximumIntersection = linesWithIntersectionHeight.Max(x => x.Item2);

            /// Select all lines with the maximum intersection.
            var maximumIntersectionLines = linesWithIntersectionHeight.Where(x => x.Item2 == maximumIntersection).Select(x => x.Item1);

            /// From the lines which are the most similar, select a reference line by its left coordinate.
            var leftmostLineBorder = maximumIntersectionLines.Min(x => x.L);

            /// Get the corresponding line.
            var leftMostLine = maximumIntersectionLines.Where(x => x.L == leftmostLineBorder).First();

            /// Select all lines which are within a certain threshold to the reference line.
            var contextLines = maximumIntersectionLines.Where(x => AreWithinRange(x.T, leftMostLine.T) && AreWithinRange(x.T + x.H, leftMostLine.T + leftMostLine.H));

            return contextLines;
        }

        /// <summary>
        /// Returns all lines which are above of the given rectangle.
        /// The actual content may be split, therefore you need to read the content in the correct order.
        /// </summary>
        private static IEnumerable<Line> GetUpperContextLines(this PageContent content, IDocumentContentRectangleBase rectangle, out RectangleBase upperContextRect, bool searchLeft = true)
        {
            // Picks the lowest line above the field, then widens it to a band and returns the
            // lines level with it.
            List<Line> linesIntersectingRectUpper = new List<Line>();

            // Assigned before the early return so the out parameter is always set; on no match it
            // stays an empty rectangle.
            upperContextRect = new RectangleBase();

            // Enumerate all lines in content which intersect with the rectangle.
            var lines = content.Lines();

            foreach (var line in lines)
            {
                if (rectangle.DoRectanglesIntersect(line))
                {
                    linesIntersectingRectUpper.Add(line);
                }
            }

            /// If we have not found any lines return bail.
            if (linesIntersectingRectUpper.Count == 0)
                return linesIntersectingRectUpper;

            /// From the lines found, select the bottommost one.
            var bottommostLineBorder = linesIntersectingRectUpper.Max(x => x.T + x.H);

            /// Might be more than one?
            var bottomMostLine = linesIntersectingRectUpper.Where(x => x.T + x.H == bottommostLineBorder).First();

            // Compute a rectangle to the left
            if (searchLeft)
            {
                // The band spans from the page's left edge to the line's right edge, so the whole
                // row ending at that line is read.
                upperContextRect = new RectangleBase()
                {
                    L = 0,
                    T = bottomMostLine.T,
                    W = bottomMostLine.L + bottomMostLine.W,
                    H = bottomMostLine.H
                };
            }
            else
            {
                upperContextRect = new RectangleBase()
                {
                    L = bottomMostLine.L,
                    T = bottomMostLine.T,
                    W = bottomMostLine.W,
                    H = bottomMostLine.H
                };
            }
            /// Now we compute for each line the intersection with our input rectangle.
            return content.GetLeftContextLines(upperContextRect);
        }

        /// <summary>
        /// Returns all lines which are below of the given rectangle.
        /// The actual content may be split, therefore you need to read the content in the correct order.
        /// </summary>
        private static IEnumerable<Line> GetLowerContextLines(this PageContent content, IDocumentContentRectangleBase rectangle, out RectangleBase lowerContextRect)
        {
            // Picks the line nearest below the field and returns the lines level with it.
            List<Line> linesIntersectingRectLower = new List<Line>();

            // Assigned before the early return so the out parameter is always set.
            lowerContextRect = new RectangleBase();

            // Enumerate all lines in content which intersect with the rectangle.
            var lines = content.Lines();

            foreach (var line in lines)
            {
                if (rectangle.DoRectanglesIntersect(line))
                {
                    linesIntersectingRectLower.Add(line);
                }
            }

            /// If we have not found any lines return bail.
            if (linesIntersectingRectLower.Count == 0)
                return linesIntersectingRectLower;

            /// From the lines which are the most similar, select the most top.
            var topmostLineBorder = linesIntersectingRectLower.Min(x => x.T + x.H);

            /// Might be more than one?
            var topmostLine = linesIntersectingRectLower.Where(x => x.T + x.H == topmostLineBorder).First();

            // Compute a rectangle to the left. Note that we need to be far to the left here, as it might be that only the rightmost part of a line is below 
            // and you are interested in the contents of the whole line.
            lowerContextRect = new RectangleBase()
            {
                L = 0,
                T = topmostLine.T,
                W = topmostLine.L + topmostLine.W,
                H = topmostLine.H
            };

            /// Now we compute for each line the intersection with our input rectangle.
            return content.GetLeftContextLines(lowerContextRect);
        }

        /// <summary>
        /// True when the two values differ by at most 2% of the smaller. Example: 1000 and 1020 are
        /// in range, 1000 and 1021 are not.
        /// </summary>
        private static bool AreWithinRange(int x, int y)
        {
            // The check is symmetric: whichever value is smaller is scaled by 1.02.
            if (x < y)
                return x * 1.02 >= y;
            else
                return y >= x || y * 1.02 >= x;
        }

        /// <summary>
        /// Returns true iff the two given rectangles intersect.
        /// </summary>
        public static bool DoRectanglesIntersect(this IDocumentContentRectangleBase first, IDocumentContentRectangleBase second)
        {
            // Edges are exclusive: rectangles that only touch along a side do not intersect.
            if (first.T + first.H <= second.T)
                return false;
            if (second.T + second.H <= first.T)
                return false;

            if (first.L + first.W <= second.L)
                return false;
            if (second.L + second.W <= first.L)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the percentage of mutul overlapping. If both lines do not overlap, the overlapping is 0.
        /// If the first line is enclosed within the second, the overlapping is defined by 1.0.
        /// </summary>
        private static double YAxisOverlapping(IDocumentContentRectangleBase first, IDocumentContentRectangleBase second)
        {
            int tFirst = first.T;
            int bFirst = first.T + first.H;
            int tSecond = second.T;
            int bSecond = second.T + second.H;

            // Touching at one edge counts as overlap here, unlike DoRectanglesIntersect.
            if (bFirst < tSecond || bSecond < tFirst)
                return 0.0;

            // The first is enclosed within the second, which also covers coincidental lines.
            if (tSecond <= tFirst && bFirst <= bSecond)
                return 1.0;

            // Compute the overlapping of lines.
            var upperOverlapping = Math.Abs(tFirst - tSecond);
            var lowerOverlapping = Math.Abs(bFirst - bSecond);

            // The result can be negative when the second rectangle sticks out on both sides by
            // more than the first's height. Example: first 100..200, second 90..180 gives 1 -
            // (10+20)/100 = 0.7.
            return 1.0 - (upperOverlapping + lowerOverlapping) / (double)(bFirst - tFirst);
        }

        /// <summary>
        /// Extracts all the text within the given search area starting with the upper-left position
        /// going down the lines from left to right.
        /// </summary>
        private static IEnumerable<TextItemAndLine> GetTextItemSequenceWithinRectangle(
            this PageContent content, 
            IDocumentContentRectangleBase rectangle,
            Func<IDocumentContentRectangleBase, IDocumentContentRectangleBase, bool> isInsideFunc = null)
        {
            return content.GetTextItemWithLineSequenceWithinRectangle(rectangle, isInsideFunc);
        }

        /// <summary>
        /// Gets all words/numbers whose middle are in the given rectangle. These words are concatenated and return as the content of the block.
        /// There is no check whether the word is only contained in the given block. If you need such a check, use WordsInRectangle instead.
        /// </summary>
        public static Word GetContentOfArea(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            return content.GetContentOfArea(rectangle, contentProcessingOptions: null);
        }

        /// <summary>
        /// Gets all words/numbers whose middle are in the given rectangle. These words are concatenated and return as the content of the block.
        /// There is no check whether the word is only contained in the given block. If you need such a check, use WordsInRectangle instead.
        /// </summary>
        public static Word GetContentOfArea(this PageContent content, IDocumentContentRectangleBase rectangle, ContentProcessingOptions contentProcessingOptions)
        {
            // The default midpoint test applies.
            var itemsAndLines = GetTextItemSequenceWithinRectangle(content, rectangle, null).ToArray();

            // An empty area gives a Word whose Value is null, not an empty string.
            if (itemsAndLines.Length == 0)
                return new Word() { Value = null };

            return itemsAndLines.GetContentOfTextItemSequence(contentProcessingOptions);
        }

        /// <summary> Gets all words/numbers whose middle are in the given rectangle, and returns them concatenated as the content of the block. </summary>
        public static string GetTextContentOfArea(this PageContent content, IDocumentContentRectangleBase rectangle)
        {
            // Returns null for an area with no words.
            return content.GetContentOfArea(rectangle).Value;
        }

        /// <summary>
        /// Normalizes every page. Does nothing when the page list is null.
        /// </summary>
        public static void NormalizeTextshotOrientation(this DocumentContent docContent)
        {
            // A null page list is left as is; null pages inside the list are skipped by the page
            // overload.
            if (docContent.Pages == null)
                return;

            docContent.Pages.ForEach(page => NormalizeTextshotOrientation(page));
        }

        /// <summary>
        /// Changes the orientation of the given page to be in accordance with the page status
        /// (i.e. the page will always end up with the status "regular"). This adjusts the rotation of the page and of all its items.
        /// </summary>
        public static void NormalizeTextshotOrientation(this PageContent page)
        {
            // Pages without items are left as they are, rotation included.
            if (page == null || page.Items == null || page.Items.Count == 0)
                return;

            // A negative size is rejected because the rotation offsets are derived from it.
            if ((page.SizeX < 0) || (page.SizeY < 0))
                return;

            // An upright page needs no change.
            if (page.Rotation == Rotation.Rotate0Degree)
                return;

            var rotator = page.GetCoordinatesRotator();
            TextshotNormalizer normalizer = new TextshotNormalizer(rotator);
            // The visitor rotates every item in place; Rotation is reset only afterwards so the
            // rotator still sees the old value.
            page.AcceptVisitor(normalizer);

            page.Rotation = Rotation.Rotate0Degree;
        }

        /// <summary>
        /// Returns a coordinates rotator for the given page. The rotator will use an appropriate translation and rotation to map the page's coordinates
        /// to a page with rotation Rotate0Degree (i.e. a page in "regular" status).
        /// </summary>
        public static CoordinatesRotator GetCoordinatesRotator(this PageContent page)
        {
            // The inverse rotation is used, and the translation moves the rotated coordinates back
            // onto the positive quadrant.
            CoordinatesRotator rotator = new CoordinatesRotator();

            // The offsets are the image size in twips. Example: 2480 pixels at 300 dpi is 8.27
            // inches, or 11904 twips.
            switch (page.Rotation)
            {
                case Rotation.Rotate90Degree:
                    rotator.Rotation = Rotation.Rotate270Degree;
                    // SizeY / VerticalDpi would be integer division if both are integers, dropping
                    // the fractional inch before scaling.
                    rotator.YOffset = (int)((page.SizeY / page.VerticalDpi) * KTwipsPerInch);  // height of the image in twips.
                    break;
                case Rotation.Rotate270Degree:
                    rotator.Rotation = Rotation.Rotate90Degree;
                    rotator.XOffset = (int)((page.SizeX / page.HorizontalDpi) * KTwipsPerInch);  // width of the image in twips.
                    break;
                case Rotation.Rotate180Degree:
                    rotator.Rotation = Rotation.Rotate180Degree;
                    rotator.XOffset = (int)((page.SizeX / page.HorizontalDpi) * KTwipsPerInch);  // width of the image in twips.
                    rotator.YOffset = (int)((page.SizeY / page.VerticalDpi) * KTwipsPerInch);  // height of the image in twips.
                    break;
                // Any other rotation gives the identity rotator: no rotation and zero offsets.
                default:
                    break;
            }

            return rotator;
        }

        /// <summary> Determines the reading direction of the specified character considering the character's Unicode group. </summary>
        public static ReadingDirection ComputeReadingDirection(char c)
        {
            // Characters in the Arabic blocks read right to left; everything else, digits
            // included, counts as left to right.
            if ((c >= 0x0600 && c <= 0x06ff) // Arabic
                || (c >= 0x0750 && c <= 0x077f) // Arabic Supplement
                || (c >= 0xFB50 && c <= 0xFC3F) // Arabic Presentation Forms-A
                || (c >= 0xFE70 && c <= 0xFEFC)) // Arabic Presentation Forms-B
            {
                if (!Char.IsDigit(c))
                    return ReadingDirection.RightToLeft;
            }
            return ReadingDirection.LeftToRight;
        }
    }
}
