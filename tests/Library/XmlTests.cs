/*
 * Checks that a document, a page and PageDetails come back unchanged through every XML route. The
 * routes are Parse, Load from stream, file and XmlReader, and SaveXml to stream and file, each
 * compared against ToXmlString. It also checks what parsing puts where: metadata, embedded
 * elements, item types, barcodes and candidates.
 */
using System.IO;
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class XmlTests
    {
        [Fact]
        public void DocumentPageAndDetails_SurviveEveryXmlRoute()
        {
            var doc = LibrarySample.Document();
            // The first serialization is the reference that every route must reproduce exactly.
            var expected = doc.ToXmlString();
            var page = doc.Pages[0];

            Assert.Equal("scan", doc.metadata[0].Value);
            Assert.Equal("hello", doc.Embedded[0].InnerText);
            // The rulerline element becomes a Rulerline item, while the BarCodes element goes to
            // page.BarCodes and not to Items.
            Assert.Equal(new[] { "TextZone", "TableZone", "PictureZone", "Rulerline" }, page.Items.Select(i => i.GetType().Name));
            Assert.Equal("4711", page.BarCodes[0].Value);
            Assert.Equal("12.50", page.Candidates[0].Candidates[0].FoundValue);
            // The Decimal element "12.50" becomes the candidate's Item as the decimal 12.50.
            Assert.Equal(12.50m, page.Candidates[0].Candidates[0].Item);
            Assert.Equal("0.5", page.metadata[0].Value);

            var stream = new MemoryStream();
            doc.SaveXml(stream);
            // The stream is rewound so that Load reads what SaveXml wrote.
            stream.Position = 0;
            var file = Path.GetTempFileName();
            doc.SaveXml(file);
            Assert.Equal(expected, DocumentContent.Parse(expected).ToXmlString());
            Assert.Equal(expected, DocumentContent.Load(stream).ToXmlString());
            Assert.Equal(expected, DocumentContent.Load(file).ToXmlString());
            Assert.Equal(expected, DocumentContent.Load(doc.ToXDocument().CreateReader()).ToXmlString());
            File.Delete(file);

            var pageXml = page.ToXmlString();
            var pageStream = new MemoryStream();
            page.SaveXml(pageStream);
            pageStream.Position = 0;
            Assert.Equal(pageXml, PageContent.Parse(pageXml).ToXmlString());
            Assert.Equal(pageXml, PageContent.Load(pageStream).ToXmlString());
            Assert.Equal(pageXml, PageContent.Load(page.ToXDocument().CreateReader()).ToXmlString());

            // A fractional Left checks that double values in ContentArea survive the round trip.
            var details = new PageDetails { SizeX = 800, SizeY = 600, BitsPerPixel = 8, ContentArea = new DWRectangle { Left = 1.5, Width = 7 } };
            details.Metadata = doc.metadata;
            var detailsXml = details.ToXmlString();
            var detailsStream = new MemoryStream();
            details.SaveXml(detailsStream);
            detailsStream.Position = 0;
            Assert.Equal(1.5, PageDetails.Parse(detailsXml).ContentArea.Left);
            Assert.Equal(detailsXml, PageDetails.Load(detailsStream).ToXmlString());
            Assert.Equal(detailsXml, PageDetails.Load(details.ToXDocument().CreateReader()).ToXmlString());
        }
    }
}
