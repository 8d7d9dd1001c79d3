/*
 * Checks text taken from parsed pages (GetContent, GetTextContent and per-line sequences) and from
 * raw page XML through Fulltext. It also checks how a sequence of text items is joined into one
 * value: a space for a wide gap or a new line, and a line feed only when the option asks for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class TextTests
    {
        [Fact]
        public void PageText_ComesFromContentAndFromRawPageXml()
        {
            var doc = LibrarySample.Document();
            var page = doc.Pages[0];

            var content = page.GetContent();
            Assert.Equal("Invoice No Total", content.Value);
            // The box is the union of the word boxes: the right edge is No's 2200+500=2700, so
            // W=1700, and the bottom is Total's 2000+200=2200, so H=1200.
            Assert.Equal(new[] { 1000, 1000, 1700, 1200 }, new[] { content.L, content.T, content.W, content.H });
            Assert.Equal("Invoice No Total", page.GetTextContent());
            Assert.Equal("Invoice No", page.Lines().First().GetContentOfTextItemSequence().Value);
            Assert.False(doc.IsEmpty());
            Assert.True(new DocumentContent { Pages = new List<PageContent> { new PageContent() } }.IsEmpty());

            var rawPage = XDocument.Parse(LibrarySample.Xml).Descendants(Constants.PageName).Single();
            // Only the Sp element adds a space, so the text of the two zones runs together.
            Assert.Equal("Invoice NoTotal", Fulltext.GetPageText(rawPage));
            var writer = new StringWriter();
            Fulltext.WritePageText(rawPage.ToString(), writer, "|");
            // The separator follows every word, and Sp still puts its space before No.
            Assert.Equal("Invoice| No|Total|", writer.ToString());
            Assert.Equal("Invoice No", rawPage.Descendants().Where(e => e.Name == Constants.WdName || e.Name == Constants.SpName).Take(3).GetContentOfTextItemSequence().Value);
        }

        [Fact]
        public void TextSequence_SpacesByGapOrLineChange_AndRejectsOtherItems()
        {
            var line = new Line();
            var other = new Line();
            // Each item is a 100 wide word at the given L, tied to the given Line object.
            Func<string, int, Line, TextItemAndLine> item = (value, left, ln) => TextItemAndLine.Create(new Word { Value = value, L = left, W = 100, H = 10 }, ln);

            // A gap of 30 joins, 31 separates; a new Line always separates.
            Assert.Equal("ab c", new[] { item("a", 0, line), item("b", 130, line), item("c", 261, line) }.GetContentOfTextItemSequence().Value);
            Assert.Equal("a b", new[] { item("a", 0, line), item("b", 100, other) }.GetContentOfTextItemSequence().Value);
            // With AddLineFeedOnNewLine the change of Line gives a line feed instead of a space.
            Assert.Equal("a\nb", new[] { item("a", 0, line), item("b", 100, other) }.GetContentOfTextItemSequence(new ContentProcessingOptions { AddLineFeedOnNewLine = true }).Value);

            // A SimpleWord item and an Ln element both make the join throw instead of being
            // skipped.
            Assert.Throws<ArgumentException>(() => new[] { TextItemAndLine.Create(new SimpleWord { Value = "x" }, line) }.GetContentOfTextItemSequence());
            Assert.Throws<ArgumentException>(() => new[] { new XElement(Constants.LnName) }.GetContentOfTextItemSequence());
        }
    }
}
