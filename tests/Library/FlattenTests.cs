/*
 * PageContent.Flatten is run on a page with two text zones and a picture zone between them. The
 * test checks that a single TextZone is left, holding both lines. Each line's items become Word
 * objects only, and every gap between two words holds one space word that starts where the left
 * word ends.
 */
using System.Linq;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class FlattenTests
    {
        // Also catches a line whose first gap gets no space word.
        [Fact]
        public void Flatten_JoinsTextZonesIntoOne_AndEveryGapCarriesOneSpaceWord()
        {
            var page = PageContent.Parse(
                "<Page xmlns='http://dev.ralvivik.com/public/intellix' SizeX='100' SizeY='100'>" +
                "<TextZone L='0' T='0' W='500' H='10'><Ln L='0' T='0' W='500' H='10'><Sp W='5'/>" +
                "<Wd L='0' T='0' W='100' H='10'>a</Wd><Wd L='200' T='0' W='100' H='10'>b</Wd><Wd L='400' T='0' W='100' H='10'>c</Wd></Ln></TextZone>" +
                "<PictureZone L='0' T='50' W='10' H='10'/>" +
                "<TextZone L='0' T='100' W='300' H='20'><Ln L='0' T='100' W='300' H='20'>" +
                "<Wd L='0' T='100' W='100' H='20'>d</Wd><Sp W='25'/><Wd L='125' T='100' W='100' H='20'>e</Wd></Ln></TextZone></Page>");

            page.Flatten();

            var zone = Assert.IsType<TextZone>(Assert.Single(page.Items));
            // Union of the zones (0,0,500,10) and (0,100,300,20): the bottom is 100+20=120 and the
            // right edge is 500.
            Assert.Equal("L=0, T=0, W=500, H=120", zone.ToString());
            Assert.Equal(2, zone.Ln.Count);
            var first = zone.Ln[0].Items.Cast<Word>().Select(w => w.Value + "@" + w.L + "+" + w.W);
            // The leading Sp of width 5 adds no word, while the gaps after a and b each become a
            // 100 wide space.
            Assert.Equal(new[] { "a@0+100", " @100+100", "b@200+100", " @300+100", "c@400+100" }, first);
            var second = zone.Ln[1].Items.Cast<Word>().Select(w => w.Value + "@" + w.L + "+" + w.W);
            // The Sp of width 25 becomes a space from 100 to 125, which exactly fills the gap up
            // to e.
            Assert.Equal(new[] { "d@0+100", " @100+25", "e@125+100" }, second);
        }
    }
}
