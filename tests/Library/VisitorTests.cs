/*
 * Checks that AcceptVisitor walks a parsed page depth first. Each element reaches the Visit
 * overload for its own type, children come before their container, and barcodes come after the
 * page items. RecordingVisitor logs one label per call, so a call that lands on another overload
 * shows up as a wrong or extra label.
 */
using System.Collections.Generic;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class VisitorTests
    {
        /// <summary>
        /// Visit(RectangleBase) logs "RectangleBase", which the expected list never holds, so any
        /// fallback to it fails the test.
        /// </summary>
        private class RecordingVisitor : IDocumentContentRectangleBaseVisitor
        {
            public readonly List<string> Calls = new List<string>();
            public void Visit(RectangleBase rectangle) { Calls.Add("RectangleBase"); }
            public void Visit(Word word) { Calls.Add("Word " + word.Value); }
            public void Visit(SimpleWord simpleWord) { Calls.Add("SimpleWord"); }
            public void Visit(PictureZone zone) { Calls.Add("PictureZone"); }
            public void Visit(TableZone zone) { Calls.Add("TableZone"); }
            public void Visit(TextZone zone) { Calls.Add("TextZone"); }
            public void Visit(Rulerline line) { Calls.Add("Rulerline"); }
            public void Visit(BarCodeZone zone) { Calls.Add("BarCodeZone"); }
            public void Visit(CellZone zone) { Calls.Add("CellZone"); }
            public void Visit(Line line) { Calls.Add("Line"); }
        }

        // Also catches rulerline and barcode falling through to Visit(RectangleBase).
        [Fact]
        public void AcceptVisitor_ReachesEachElementTypesOwnOverloadOnce()
        {
            var page = PageContent.Parse(
                "<Page xmlns='http://dev.ralvivik.com/public/intellix' SizeX='100' SizeY='100'>" +
                "<TextZone L='0' T='0' W='90' H='10'><Ln L='0' T='0' W='90' H='10'>" +
                "<Wd L='0' T='0' W='40' H='10'>a</Wd><Sp W='10'/><Wd L='50' T='0' W='40' H='10'>b</Wd></Ln></TextZone>" +
                "<TableZone L='0' T='20' W='90' H='10'><Cz L='0' T='20' W='90' H='10'><TextZone L='0' T='20' W='90' H='10'>" +
                "<Ln L='0' T='20' W='40' H='10'><Wd L='0' T='20' W='40' H='10'>c</Wd></Ln></TextZone></Cz></TableZone>" +
                "<PictureZone L='0' T='40' W='10' H='10'/><rulerline L='0' T='60' W='90' H='1' lineWidth='1'/>" +
                "<BarCodes L='0' T='80' W='10' H='10' BarcodeType='QR'><Value>42</Value></BarCodes></Page>");
            var visitor = new RecordingVisitor();

            page.AcceptVisitor(visitor);

            // The Sp element between a and b produces no call. Inside the table, the cell's text
            // zone and line come before CellZone, and CellZone comes before TableZone.
            Assert.Equal(
                new[] { "Word a", "Word b", "Line", "TextZone", "Word c", "Line", "TextZone", "CellZone", "TableZone",
                        "PictureZone", "Rulerline", "BarCodeZone" },
                visitor.Calls);

            // A table zone without cells is visited alone.
            visitor.Calls.Clear();
            new PageContent { Items = new List<RectangleBase> { new TableZone() } }.AcceptVisitor(visitor);
            Assert.Equal(new[] { "TableZone" }, visitor.Calls);
        }
    }
}
