/*
 * Checks the searches for the nearest text on each side of a rectangle, on pages built with one
 * word per line. A side with no text gives an empty Value or an empty sequence. Mirroring the
 * words about the page's middle must turn a left search result into the same right search result.
 */
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class LabelSearchTests
    {
        // The field is its own mirror image on the 12000 wide page.
        private static readonly RectangleBase Field = new RectangleBase { L = 5000, T = 1000, W = 2000, H = 300 };

        [Fact]
        public void LabelSearch_FindsTheNearestTextOnEachSide()
        {
            var page = LibrarySample.WordPage(false,
                "Nr.12", 3000, 1000, 1000, 300,
                "EUR", 7200, 1000, 500, 300,
                "Customer", 5000, 500, 1500, 300,
                "Signature", 5200, 1500, 1500, 300);

            // By default the result is trimmed, so "Nr.12" comes back as "Nr", while trimm: false
            // keeps it whole.
            Assert.Equal("Nr", page.GetNearestTextLeftOfRectangle(Field).Value);
            Assert.Equal("Nr.12", page.GetNearestTextLeftOfRectangle(Field, trimm: false).Value);
            Assert.Equal("EUR", page.GetNearestTextRightOfRectangle(Field).Value);
            // Customer ends at y 800, above the field's top at 1000, and Signature starts at 1500,
            // below its bottom at 1300.
            Assert.Equal("Customer", page.GetNearestTextUpperOfRectangle(Field).Value);
            Assert.Equal(new[] { "Customer" }, page.GetNearestTextDirectlyAboveRectangle(Field).Select(w => w.Value));
            Assert.Equal("Signature", page.GetNearestTextBelowRectangle(Field).Value);
        }

        [Fact]
        public void LabelSearch_FindsNothingOnAnEmptySide()
        {
            // The only word lies at x 100 to 600 and y 5000, so it is in none of the four strips
            // around the field.
            var page = LibrarySample.WordPage(false, "Alone", 100, 5000, 500, 300);

            Assert.Equal(string.Empty, page.GetNearestTextLeftOfRectangle(Field).Value);
            Assert.Equal(string.Empty, page.GetNearestTextRightOfRectangle(Field).Value);
            Assert.Equal(string.Empty, page.GetNearestTextUpperOfRectangle(Field).Value);
            Assert.Empty(page.GetNearestTextDirectlyAboveRectangle(Field));
            Assert.Equal(string.Empty, page.GetNearestTextBelowRectangle(Field).Value);
        }

        [Fact]
        public void LeftAndRightSearch_AreMirrorImages_TakingTheNearestLine()
        {
            // Both lines lie wholly in the search strip; only the one nearest the field counts.
            var words = new object[] { "Near", 4000, 1010, 500, 100, "Far", 1000, 1100, 500, 100 };

            Assert.Equal("Near", LibrarySample.WordPage(false, words).GetNearestTextLeftOfRectangle(Field).Value);
            // Mirrored, Near sits at 12000-4000-500=7500 and Far at 10500, so Near is still the
            // closer one.
            Assert.Equal("Near", LibrarySample.WordPage(true, words).GetNearestTextRightOfRectangle(Field).Value);
        }

        [Fact]
        public void LeftAndRightSearch_AreMirrorImages_MeasuringOnlyTheGap()
        {
            // A 100 gap before a 1600 wide word keeps reading in both directions.
            var words = new object[] { "Total", 4600, 1000, 300, 300, "Amount", 2900, 1000, 1600, 300 };

            // Text is returned in left to right order in both directions. Mirrored, Total starts
            // at 7100 and Amount at 7500, which gives "Total Amount".
            Assert.Equal("Amount Total", LibrarySample.WordPage(false, words).GetNearestTextLeftOfRectangle(Field).Value);
            Assert.Equal("Total Amount", LibrarySample.WordPage(true, words).GetNearestTextRightOfRectangle(Field).Value);
        }
    }
}
