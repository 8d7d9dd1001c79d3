/*
 * Checks the page size in twips, the rotator built for a rotated page, and
 * NormalizeTextshotOrientation. Turning a page by 180 degrees mirrors each box through the page,
 * corner to corner, and resets Rotation to zero. Empty pages, null pages, pages with a negative
 * size and documents without pages are left as they are.
 */
using System.Collections.Generic;
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class OrientationTests
    {
        [Fact]
        public void Orientation_TurnsRotatedPagesUpright()
        {
            var doc = LibrarySample.Document();
            var page = doc.Pages[0];
            // 1200 pixels at 144 dpi is 1200/144*1440=12000 twips, and 1600 at 96 dpi is 24000.
            Assert.Equal(12000, page.GetWidthInTwips());
            Assert.Equal(24000, page.GetHeightInTwips());

            page.Rotation = Rotation.Rotate90Degree;
            // Passing true gives the size as seen after the 90 degree turn, so width and height
            // swap; false keeps the stored orientation.
            Assert.Equal(24000, page.GetWidthInTwips(true));
            Assert.Equal(12000, page.GetHeightInTwips(true));
            Assert.Equal(12000, page.GetWidthInTwips(false));
            var rotator = page.GetCoordinatesRotator();
            // The rotator undoes the turn: 90 is met by 270 with a y offset of the 24000 height,
            // and 270 by 90 with an x offset of the 12000 width.
            Assert.Equal(new[] { (int)Rotation.Rotate270Degree, 0, 24000 }, new[] { (int)rotator.Rotation, rotator.XOffset, rotator.YOffset });
            page.Rotation = Rotation.Rotate270Degree;
            rotator = page.GetCoordinatesRotator();
            Assert.Equal(new[] { (int)Rotation.Rotate90Degree, 12000, 0 }, new[] { (int)rotator.Rotation, rotator.XOffset, rotator.YOffset });

            // Turning by 180 degrees maps each box into the same page, corner to corner.
            page.Rotation = Rotation.Rotate180Degree;
            doc.NormalizeTextshotOrientation();

            Assert.Equal(Rotation.Rotate0Degree, page.Rotation);
            var word = page.Words().First();
            // Invoice (1000,1000,1000,200) moves to L=12000-1000-1000=10000 and
            // T=24000-1000-200=22800.
            Assert.Equal(new[] { 10000, 22800, 1000, 200 }, new[] { word.L, word.T, word.W, word.H });
            var zone = page.GetAllTextzones().First();
            // The first zone is 1700 wide, so 12000-1000-1700=9300.
            Assert.Equal(new[] { 9300, 22800 }, new[] { zone.L, zone.T });
            Assert.Equal(10000, page.Words().Last().L);
            // Items[2] is the picture zone (6000,6000,2000,2000), which moves to 12000-8000=4000
            // and 24000-8000=16000.
            Assert.Equal(new[] { 4000, 16000 }, new[] { page.Items[2].L, page.Items[2].T });
        }

        [Fact]
        public void Orientation_LeavesPagesWithoutItemsOrWithNegativeSizeAlone()
        {
            var empty = new PageContent { Rotation = Rotation.Rotate180Degree, SizeX = 100, SizeY = 100, HorizontalDpi = 100, VerticalDpi = 100 };
            var negative = LibrarySample.WordPage(false, "x", 10, 10, 10, 10);
            negative.Rotation = Rotation.Rotate180Degree;
            negative.SizeY = -1;

            new DocumentContent { Pages = new List<PageContent> { empty, null, negative } }.NormalizeTextshotOrientation();
            new DocumentContent().NormalizeTextshotOrientation();

            // The page without items keeps its rotation, and the page with SizeY -1 keeps both its
            // rotation and its word position.
            Assert.Equal(Rotation.Rotate180Degree, empty.Rotation);
            Assert.Equal(Rotation.Rotate180Degree, negative.Rotation);
            Assert.Equal(10, negative.Words().Single().L);
        }
    }
}
