/*
 * Checks the two ways of merging a partner document. MergeContent lets each page come from
 * whichever side has it recognized, keeps metadata names unique and appends embedded elements.
 * MergeContentWithPages merges page by page and needs equal page counts.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class MergeTests
    {
        /// <summary>
        /// Builds a page with the given SizeX and, if word is not null, one text zone holding a
        /// single 10 by 10 word. Otherwise Items is left unset.
        /// </summary>
        private static PageContent Page(int sizeX, string word)
        {
            var page = new PageContent { SizeX = sizeX };
            if (word != null)
            {
                page.Items = new List<RectangleBase> { new TextZone { Ln = new List<Line> { new Line { Items = new List<object> { new Word { Value = word, W = 10, H = 10 } } } } } };
            }
            return page;
        }

        /// <summary>
        /// Each element gets its own XmlDocument, so the two lists do not share an owner document.
        /// </summary>
        private static XmlElement Element(string name)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<" + name + "/>");
            return doc.DocumentElement;
        }

        [Fact]
        public void MergeContent_TakesPartnersRecognizedPages_AndJoinsMetadataAndEmbedded()
        {
            var me = new DocumentContent { Pages = new List<PageContent> { Page(0, null), Page(100, "mine") }, Embedded = new List<XmlElement> { Element("a") } };
            me.AddMetaData("k", "1");
            me.AddMetaData("m", "2");
            var partner = new DocumentContent { Pages = new List<PageContent> { Page(100, "theirs"), Page(0, null) }, Embedded = new List<XmlElement> { Element("b") } };
            partner.AddMetaData("k", "1");

            me.MergeContent(partner);

            // Page 0 was empty on this side and page 1 empty on the partner's, so each result
            // comes from the other side.
            Assert.Equal("theirs", me.Pages[0].GetTextContent());
            Assert.Equal("mine", me.Pages[1].GetTextContent());
            // k is present on both sides but appears once, and this document's entries stay first.
            Assert.Equal(new[] { "k", "m" }, me.metadata.ConvertAll(p => p.Name));
            Assert.Equal(new[] { "a", "b" }, me.Embedded.ConvertAll(e => e.Name));
        }

        [Fact]
        public void MergeContentWithPages_MergesPageByPage_AndThrowsOnPageCountMismatch()
        {
            var barcodePage = Page(0, null);
            barcodePage.AddBarCode(new BarCodeZone { Value = "42" });
            barcodePage.metadata = new List<KeyValuePair> { new KeyValuePair { Name = "n", Value = "v" } };
            var me = new DocumentContent { Pages = new List<PageContent> { barcodePage } };
            var partner = new DocumentContent { Pages = new List<PageContent> { Page(100, "text") } };

            me.MergeContentWithPages(partner);

            // The recognized page wins and takes what it lacks from the other one.
            Assert.Same(partner.Pages[0], me.Pages[0]);
            Assert.Equal("text", me.Pages[0].GetTextContent());
            Assert.Equal("42", me.Pages[0].BarCodes[0].Value);
            Assert.Equal("n", me.Pages[0].metadata[0].Name);

            var twoPages = new DocumentContent { Pages = new List<PageContent> { Page(100, "x"), Page(100, "y") } };
            // This document has one page and the partner has two, so the merge is refused.
            Assert.Throws<InvalidOperationException>(() => me.MergeContentWithPages(twoPages));
        }
    }
}
