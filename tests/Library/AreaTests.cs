/*
 * Checks how PageContent selects the text of a rectangle. A word counts as inside only when its
 * middle lies strictly inside; the selected words are joined with spaces, or line feeds between
 * lines, and their bounding box is reported. A word held twice is given once.
 */
using System.Collections.Generic;
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class AreaTests
    {
        [Fact]
        public void Area_GivesTheTextWhoseMiddlesLieInside()
        {
            var page = LibrarySample.Document().Pages[0];
            // The strip runs from 900 to 2300 (900 + 1400) down the page and is 6000 wide,
            // covering all three words.
            var all = new RectangleBase { L = 0, T = 900, W = 6000, H = 1400 };

            var content = page.GetContentOfArea(all);
            Assert.Equal("Invoice No Total", content.Value);
            // The box is the union of the words: "No" ends at 2700, so the width from 1000 is
            // 1700.
            Assert.Equal(new[] { 1000, 1000, 1700, 1200 }, new[] { content.L, content.T, content.W, content.H });
            // AddLineFeedOnNewLine puts "\n" in place of the space where a new line starts.
            Assert.Equal("Invoice No\nTotal", page.GetContentOfArea(all, new ContentProcessingOptions { AddLineFeedOnNewLine = true }).Value);
            // "No" spans 2200..2700: its middle 2450 lies on the strip's edge, which is outside.
            Assert.Equal("Invoice", page.GetTextContentOfArea(new RectangleBase { L = 0, T = 900, W = 2450, H = 400 }));
            // An area with no word in it gives null, not an empty string.
            Assert.Null(page.GetTextContentOfArea(new RectangleBase { L = 0, T = 0, W = 10, H = 10 }));
            Assert.Equal(new[] { "Invoice", "No", "Total" }, page.WordsInRectangle(all).Select(w => w.Value));
            // The word spans 10..20 both ways, so its middle is (15,15): 14..16 holds it, but
            // 15..17 puts it on the left edge, which counts as outside.
            Assert.True(new Word { L = 10, T = 10, W = 10, H = 10 }.IsMiddleIn(new RectangleBase { L = 14, T = 14, W = 2, H = 2 }));
            Assert.False(new Word { L = 10, T = 10, W = 10, H = 10 }.IsMiddleIn(new RectangleBase { L = 15, T = 14, W = 2, H = 2 }));
        }

        [Fact]
        public void Area_ListsAWordSharedByTwoLinesOnce()
        {
            // Two distinct Word objects with the same value and box, one in each of two lines of
            // the same zone.
            var word = new Word { Value = "once", L = 100, T = 100, W = 100, H = 20 };
            var copy = new Word { Value = "once", L = 100, T = 100, W = 100, H = 20 };
            var zone = new TextZone { Ln = new List<Line> { new Line { L = 100, T = 100, W = 100, H = 20, Items = new List<object> { word } }, new Line { L = 100, T = 100, W = 100, H = 20, Items = new List<object> { copy } } } };
            var page = new PageContent { Items = new List<RectangleBase> { zone } };

            // "once" appears once, so duplicates are dropped by content, not by object identity.
            Assert.Equal("once", page.GetTextContentOfArea(new RectangleBase { L = 0, T = 0, W = 1000, H = 1000 }));
        }
    }
}
