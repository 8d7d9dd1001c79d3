/*
 * Starts from a DocumentContent and a PageContent whose lists were never set, and checks that
 * AddMetaData, Embed and AddBarCode create their lists and append in call order. The temp file is
 * deleted before the assertions, so Embed must already have read its XML when called.
 */
using System.IO;
using RalviVik.DocumentContentProcessing;
using Xunit;

namespace Tests.Library
{
    public class MetadataTests
    {
        [Fact]
        public void AddMetaDataEmbedAndAddBarCode_CreateTheirListsAndAppend()
        {
            var content = new DocumentContent();
            var page = new PageContent();
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<Extra id='1'><Field>x</Field></Extra>");

                content.AddMetaData(MetaData.applicationName, "tests");
                content.AddMetaData(MetaData.machine, "box");
                content.Embed(file);
                page.AddBarCode(new BarCodeZone { Value = "1" });
                page.AddBarCode(new BarCodeZone { Value = "2" });
            }
            finally
            {
                File.Delete(file);
            }

            // The MetaData constants applicationName and machine are stored under the names
            // Application and Machine.
            Assert.Equal(new[] { "Application=tests", "Machine=box" }, content.metadata.ConvertAll(p => p.Name + "=" + p.Value));
            var embedded = Assert.Single(content.Embedded);
            Assert.Equal("Extra", embedded.Name);
            Assert.Equal("x", embedded.InnerText);
            Assert.Equal(new[] { "1", "2" }, page.BarCodes.ConvertAll(b => b.Value));
        }
    }
}
