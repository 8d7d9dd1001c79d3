using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class PageDetailsTests
    {
        private static int OptimalSize(string attributes)
        {
            return PageDetails.Parse("<PageDetails xmlns='http://dev.ralvivik.com/public/document' SizeX='3000' SizeY='2000' " + attributes + "/>").GetOptimalSize();
        }

        [Fact]
        public void GetOptimalSize_KeepsAStoredSize_ElseHalvesBothSidesUntilTheBitDepthsAreaFits()
        {
            Assert.Equal(777, OptimalSize("OptimalSize='777' BitsPerPixel='8'"));
            // 6M pixels: within the 12M of 1 bpp and the 6291456 of unknown depth, above the 5242880 of grey.
            Assert.Equal(3000, OptimalSize("BitsPerPixel='1'"));
            Assert.Equal(3000, OptimalSize(""));
            Assert.Equal(1500, OptimalSize("BitsPerPixel='8'"));
        }
    }
}
