using System.Collections.Generic;
using RalviVik.DocumentContentProcessing;

namespace Tests.Library
{
    /// <summary> Small recognized content shared by the library tests. </summary>
    internal static class LibrarySample
    {
        /// <summary>
        /// One page, 12000 x 24000 twips: a line "Invoice No" over a table cell holding "Total",
        /// plus a picture, a rulerline, a barcode, a candidate and metadata.
        /// </summary>
        public const string Xml =
@"<Document xmlns='http://dev.ralvivik.com/public/intellix'>
  <metadata><Entry xmlns='http://dev.ralvivik.com/settings/common'><Name>Source</Name><Value>scan</Value></Entry></metadata>
  <Embedded><Note xmlns=''>hello</Note></Embedded>
  <Pages>
    <Page HorizontalDpi='144' VerticalDpi='96' SizeX='1200' SizeY='1600'>
      <TextZone L='1000' T='1000' W='1700' H='200'>
        <Ln L='1000' T='1000' W='1700' H='200'><Wd L='1000' T='1000' W='1000' H='200'>Invoice</Wd><Sp/><Wd L='2200' T='1000' W='500' H='200'>No</Wd></Ln>
      </TextZone>
      <TableZone L='1000' T='2000' W='4000' H='400'>
        <Cz L='1000' T='2000' W='4000' H='400'>
          <TextZone L='1000' T='2000' W='1000' H='200'><Ln L='1000' T='2000' W='1000' H='200'><Wd L='1000' T='2000' W='1000' H='200'>Total</Wd></Ln></TextZone>
        </Cz>
      </TableZone>
      <PictureZone L='6000' T='6000' W='2000' H='2000'/>
      <rulerline L='1000' T='3000' W='9000' H='20' lineWidth='2'/>
      <BarCodes L='9000' T='100' W='2000' H='500' BarcodeType='EAN'><Value>4711</Value></BarCodes>
      <metadata><Entry xmlns='http://dev.ralvivik.com/settings/common'><Name>Skew</Name><Value>0.5</Value></Entry></metadata>
      <Candidates><Type>Amount</Type><Candidates><Type>Amount</Type><OriginalValue>12,50</OriginalValue><FoundValue>12.50</FoundValue><Decimal>12.50</Decimal></Candidates></Candidates>
    </Page>
  </Pages>
</Document>";

        public static DocumentContent Document()
        {
            return DocumentContent.Parse(Xml);
        }

        /// <summary>
        /// A 12000 twips wide page with one line per word; words are given as value, L, T, W, H.
        /// With <paramref name="mirror"/> every word is mirrored about the page's vertical axis.
        /// </summary>
        public static PageContent WordPage(bool mirror, params object[] words)
        {
            var zone = new TextZone { Ln = new List<Line>() };
            for (int i = 0; i < words.Length; i += 5)
            {
                var word = new Word { Value = (string)words[i], L = (int)words[i + 1], T = (int)words[i + 2], W = (int)words[i + 3], H = (int)words[i + 4] };
                if (mirror)
                {
                    word.L = 12000 - word.L - word.W;
                }
                zone.Ln.Add(new Line { L = word.L, T = word.T, W = word.W, H = word.H, Items = new List<object> { word } });
            }
            return new PageContent { SizeX = 1200, SizeY = 1600, HorizontalDpi = 144, VerticalDpi = 144, Items = new List<RectangleBase> { zone } };
        }
    }
}
