/*
 * Checks the Geometry helpers on rectangles and words: unions, rotation, translation, and the
 * space, line and overlap tests between boxes. It also checks how they reject input they cannot
 * handle. Box reduces any rectangle to L, T, W, H so that one assertion compares all four.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class GeometryTests
    {
        private static int[] Box(IDocumentContentRectangleBase r)
        {
            return new[] { r.L, r.T, r.W, r.H };
        }

        [Fact]
        public void Geometry_CombinesMovesAndComparesRectangles()
        {
            var a = new RectangleBase { L = 10, T = 20, W = 5, H = 8 };
            var b = new RectangleBase { L = 30, T = 0, W = 10, H = 10 };

            // a ends at x 15, y 28 and b ends at x 40, y 10, so the union is L=10, T=0,
            // W=40-10=30, H=28-0=28.
            Assert.Equal(new[] { 10, 0, 30, 28 }, Box(Geometry.Union<RectangleBase>(a, b)));
            Assert.Equal(new[] { 10, 0, 30, 28 }, Box(new[] { a, b }.Union()));
            // c takes a's box (10,20,5,8), then the union with an element at (0,40,1,2) gives L 0,
            // T 20, W 15, and H 42-20=22.
            var c = new Word().CopyCoordinatesFrom(a);
            c.Union(new XElement("Wd", new XAttribute("L", 0), new XAttribute("T", 40), new XAttribute("W", 1), new XAttribute("H", 2)));
            Assert.Equal(new[] { 0, 20, 15, 22 }, Box(c));

            Geometry.Rotate(a, Rotation.Rotate90Degree);
            // Turning by 90 degrees maps L to -(T+H)=-28 and T to the old L=10, and swaps W and H.
            Assert.Equal(new[] { -28, 10, 8, 5 }, Box(a));
            Geometry.Rotate(a, Rotation.Rotate270Degree);
            Assert.Equal(new[] { 10, 20, 5, 8 }, Box(a));
            Geometry.Rotate(a, Rotation.Rotate180Degree);
            Geometry.Translate(a, 100, 200);
            // Turning by 180 degrees gives L -(10+5)=-15 and T -(20+8)=-28, and the shift by 100
            // and 200 then gives 85 and 172.
            Assert.Equal(new[] { 85, 172, 5, 8 }, Box(a));

            var first = new Word { L = 0, T = 0, W = 100, H = 10 };
            // The first word ends at 100, so a start at 130 is a 30 gap and not a space, while 131
            // is. A start at 79, before that end, also reports a space.
            Assert.False(first.HasSpaceDistance(new Word { L = 130, T = 0 }));
            Assert.True(first.HasSpaceDistance(new Word { L = 131, T = 0 }));
            Assert.True(first.HasSpaceDistance(new Word { L = 79, T = 0 }));
            // With H=10, a T offset of 12 stays on the same line and 13 does not. A start left of
            // the first word's end also counts as a new line.
            Assert.False(first.HasDifferentLine(new Word { L = 100, T = 12 }));
            Assert.True(first.HasDifferentLine(new Word { L = 100, T = 13 }));
            Assert.True(first.HasDifferentLine(new Word { L = 99, T = 0 }));
            // a now spans x 85 to 90 and y 172 to 180. A box at L=90 only touches its right edge
            // and does not count as intersecting.
            Assert.True(a.DoRectanglesIntersect(new RectangleBase { L = 89, T = 179, W = 1, H = 1 }));
            Assert.False(a.DoRectanglesIntersect(new RectangleBase { L = 90, T = 172, W = 1, H = 1 }));
        }

        [Fact]
        public void Geometry_RejectsWhatItCannotHandle()
        {
            var box = new RectangleBase { L = 1, T = 2, W = 3, H = 4 };

            Assert.Throws<NotSupportedException>(() => Geometry.Rotate(box, (Rotation)7));
            Assert.Throws<InvalidOperationException>(() => new RectangleBase[0].Union());
            // An element that only has T leaves the box unchanged.
            box.Union(new XElement("Wd", new XAttribute("T", 0)));
            Assert.Equal(new[] { 1, 2, 3, 4 }, Box(box));

            var line = new XElement("Ln", new XElement("Wd", new XAttribute("L", 0), new XAttribute("W", 10)), new XElement("Wd", new XAttribute("L", 10)));
            var other = new XElement("Wd", new XAttribute("L", 10));
            Assert.False(line.Elements().First().HasSpaceDistance(line.Elements().Last()));
            // Both second elements have L=10 and no W, so for this XML form the result depends on
            // whether the element sits in the same line.
            Assert.True(line.Elements().First().HasSpaceDistance(other));
        }
    }
}
