/*
 * Checks the enumerators over the sample document: text zones, including those inside table cells,
 * lines, words per page and per document, words grouped by zone and by line, and words with
 * spaces. It also checks ContainsPage.
 */
using System;
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class WalkTests
    {
        [Fact]
        public void Walking_ReachesTextInZonesAndTableCells()
        {
            var doc = LibrarySample.Document();
            var page = doc.Pages[0];

            Assert.Equal(2, page.GetAllTextzones().Count());
            Assert.Equal(new[] { "Invoice No", "Total" }, page.Lines().Select(l => l.ToString()));
            Assert.Equal(new[] { "Invoice", "No", "Total" }, page.Words().Select(w => w.Value));
            Assert.Equal(new[] { "Invoice", "No", "Total" }, doc.Words().Select(w => w.Value));
            Assert.Equal(new[] { "Invoice,No", "Total" }, page.WordsByTextzone().Select(z => string.Join(",", z.Select(w => w.Value))));
            Assert.Equal(new[] { "Invoice,No", "Total" }, page.WordsByLine().Select(l => string.Join(",", l.Select(w => w.Value))));
            // Only WordsAndSpaces yields the Sp item, shown as a single space.
            Assert.Equal(new[] { "Invoice", " ", "No", "Total" }, page.WordsAndSpaces().Select(i => i.ToString()));

            Assert.True(doc.ContainsPage(0));
            Assert.False(doc.ContainsPage(1));
            page.SizeX = 0;
            // Once SizeX is 0, the page at index 0 no longer counts as contained.
            Assert.False(doc.ContainsPage(0));
            // A negative index throws rather than returning false.
            Assert.Throws<ArgumentException>(() => doc.ContainsPage(-1));
        }
    }
}
