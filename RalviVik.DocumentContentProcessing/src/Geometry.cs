/*
 * Integer rectangle arithmetic on IDocumentContentRectangleBase (left L, top T, width W, height H)
 * and on Wd elements with the same attributes. It covers bounding-box unions, gap tests that
 * decide whether two words are separated by a blank or lie on different lines, quarter-turn
 * rotation about the origin, translation and coordinate copying. Text assembly seeds a running box
 * with CopyCoordinatesFrom and grows it word by word with the in-place Union overloads, while
 * HasSpaceDistance and HasDifferentLine decide where blanks and line feeds go.
 */
namespace RalviVik.DocumentContentProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public static class Geometry
    {
        #region Geometric algorithms

        /// <summary>
        /// Sets this instance to the smallest axis-parallel rectangle that contains both given rectangles.
        /// </summary>
        /// <param name="me">
        /// The rectangle.
        /// </param>
        /// <param name="other">
        /// The other rectangle.
        /// </param>
        public static void Union(this IDocumentContentRectangleBase me, IDocumentContentRectangleBase other)
        {
            // Example: me (L=10, T=10, W=20, H=5) and other (L=40, T=8, W=10, H=10) give L=10,
            // T=8, right 50, bottom 18, so W=40, H=10.
            int this_Left = Math.Min(me.L, other.L);
            int this_Top = Math.Min(me.T, other.T);
            int this_RightBorder = Math.Max(me.L + me.W, other.L + other.W);
            int this_BottomBorder = Math.Max(me.T + me.H, other.T + other.H);

            int new_Width = this_RightBorder - this_Left;
            int new_Height = this_BottomBorder - this_Top;

            me.L = this_Left;
            me.T = this_Top;
            me.W = new_Width;
            me.H = new_Height;
        }

        public static void Union(this IDocumentContentRectangleBase me, XElement wd)
        {
            // An element without an L attribute is ignored; if L is present, missing T, W or H
            // attributes make the conversions throw.
            var leftAttribute = wd.Attribute("L");
            if (leftAttribute == null)
            {
                return;
            }

            int other_Left = (int)leftAttribute;
            int other_Top = wd.GetTop();
            int other_Width = wd.GetWidth();
            int other_Height = wd.GetHeight();

            int this_Left = Math.Min(me.L, other_Left);
            int this_Top = Math.Min(me.T, other_Top);
            int this_RightBorder = Math.Max(me.L + me.W, other_Left + other_Width);
            int this_BottomBorder = Math.Max(me.T + me.H, other_Top + other_Height);

            int new_Width = this_RightBorder - this_Left;
            int new_Height = this_BottomBorder - this_Top;

            me.L = this_Left;
            me.T = this_Top;
            me.W = new_Width;
            me.H = new_Height;
        }

        /// <summary>
        /// Returns the smallest axis-parallel rectangle that contains all rectangles in <paramref name="coordinates"/>.
        /// </summary>
        /// <typeparam name="T">A type implementing <see cref="IDocumentContentRectangleBase"/> with a parameterless constructor</typeparam>
        /// <param name="coordinates">A list containing at least one item</param>
        /// <exception cref="InvalidOperationException"><paramref name="coordinates"/> contains no items</exception>
        public static T Union<T>(this IEnumerable<T> coordinates) where T : IDocumentContentRectangleBase, new()
        {
            // The cast lets a typed sequence reuse the interface-based overload below.
            return Union<T>(coordinates.Cast<IDocumentContentRectangleBase>());
        }

        public static T Union<T>(this IEnumerable<IDocumentContentRectangleBase> coordinates) where T : IDocumentContentRectangleBase, new()
        {
            // Min and Max throw InvalidOperationException on an empty sequence, and the sequence
            // is enumerated four times.
            int left = coordinates.Min(box => box.L);
            int top = coordinates.Min(box => box.T);
            int right = coordinates.Max(box => box.L + box.W);
            int bottom = coordinates.Max(box => box.T + box.H);
            return new T { L = left, T = top, W = right - left, H = bottom - top };
        }

        /// <summary>
        /// Returns the smallest axis-parallel rectangle that contains all rectangles in <paramref name="coordinates"/>.
        /// </summary>
        /// <typeparam name="T">A type implementing <see cref="IDocumentContentRectangleBase"/> with a parameterless constructor</typeparam>
        /// <param name="coordinates">A list containing at least one item</param>
        /// <exception cref="InvalidOperationException"><paramref name="coordinates"/> contains no items</exception>
        public static T Union<T>(params IDocumentContentRectangleBase[] coordinates) where T : IDocumentContentRectangleBase, new()
        {
            // Casting the array selects the IEnumerable overload, so this call does not recurse
            // into itself.
            return Union<T>((IEnumerable<IDocumentContentRectangleBase>)coordinates);
        }

        /// <summary>
        /// True when the second word starts left of the first word's right edge, meaning the text
        /// stepped back.
        /// </summary>
        private static bool IsNewline(int firstRight, int secondLeft)
        {
            return firstRight > secondLeft;
        }

        /// <summary>
        /// Example with firstRight 100: secondLeft 131 (gap 31) gives true, 130 gives false, and 79
        /// (overlap 21) gives true.
        /// </summary>
        private static bool IsWideDistance(int firstRight, int secondLeft)
        {
            if (firstRight > secondLeft + 20)
            {
                return true;
            }

            return (secondLeft - firstRight) > 30;
        }

        public static bool HasSpaceDistance(this XElement firstWord, XElement secondWord)
        {
            // Words with different parent elements count as separated without comparing
            // coordinates.
            if (!ReferenceEquals(firstWord.Parent, secondWord.Parent))
            {
                return true;
            }

            int right_firstWord = firstWord.GetLeft() + firstWord.GetWidth();
            int left_secondWord = secondWord.GetLeft();
            return IsWideDistance(right_firstWord, left_secondWord);
        }

        public static bool HasSpaceDistance(this Word firstWord, Word secondWord)
        {
            int right_firstWord = firstWord.L + firstWord.W;
            int left_secondWord = secondWord.L;
            return IsWideDistance(right_firstWord, left_secondWord);
        }

        public static bool HasDifferentLine(this Word firstWord, Word secondWord)
        {
            // Vertical test first, e.g. T=10, H=20 gives bottom 30, so a second word with T=33 is
            // on another line and one with T=32 is not.
            if (firstWord.T + firstWord.H + 2 < secondWord.T)
            {
                return true;
            }

            int right_firstWord = firstWord.L + firstWord.W;
            int left_secondWord = secondWord.L;
            return IsNewline(right_firstWord, left_secondWord);
        }

        /// <summary>
        /// Rotates clockwise about the origin in a y-down system, e.g. 90° turns (L=10, T=20, W=30,
        /// H=5) into (L=-25, T=10, W=5, H=30); 180° gives (L=-40, T=-25); 270° gives (L=20, T=-40,
        /// W=5, H=30).
        /// </summary>
        public static void Rotate(IDocumentContentRectangleBase rectangle, Rotation rotation)
        {
            int savedT;
            switch (rotation)
            {
                case Rotation.Rotate90Degree:
                    savedT = rectangle.T;
                    rectangle.T = rectangle.L;
                    rectangle.L = -savedT - rectangle.H;
                    SwapHeightWidth(rectangle);
                    break;
                case Rotation.Rotate180Degree:
                    rectangle.T = -rectangle.T - rectangle.H;
                    rectangle.L = -rectangle.L - rectangle.W;
                    break;
                case Rotation.Rotate270Degree:
                    savedT = rectangle.T;
                    rectangle.T = -rectangle.L - rectangle.W;
                    rectangle.L = savedT;
                    SwapHeightWidth(rectangle);
                    break;
                // Any value other than the four quarter turns throws; the position of the default
                // label has no effect on matching.
                default:
                    throw new NotSupportedException(rotation.ToString());

                case Rotation.Rotate0Degree:
                    break;
            }
        }

        private static void SwapHeightWidth(IDocumentContentRectangleBase rectangle)
        {
            int curHeight = rectangle.H;
            rectangle.H = rectangle.W;
            rectangle.W = curHeight;
        }

        public static void Translate(IDocumentContentRectangleBase rectangle, int xOffset, int yOffset)
        {
            // Only the origin moves; width and height are unchanged.
            rectangle.L += xOffset;
            rectangle.T += yOffset;
        }

        /// <summary>
        /// Copies only the four coordinates, not Value, and returns me so calls can be chained.
        /// </summary>
        public static T CopyCoordinatesFrom<T>(this T me, IDocumentContentRectangleBase other) where T : IDocumentContentRectangleBase
        {
            me.L = other.L;
            me.T = other.T;
            me.W = other.W;
            me.H = other.H;
            return me;
        }

        #endregion
    }
}
