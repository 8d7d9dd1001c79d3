/*
 * Runs the command-line entry point against a FortisServer folder with two documents, one complete
 * and one whose page file is missing. It checks the exit codes and the files written: Main returns
 * 0 although document 200 fails, and 1 when the server folder does not exist.
 */
using System;
using System.IO;
using FEXtoDWX;
using Xunit;

namespace Tests.Fortis
{
    public class ProgramTests
    {
        [Fact]
        public void Start_ExportsTheListedDocuments_WritesBothSummaries_LoginFailureExits1()
        {
            string page = "<Page File='{0}' Type='BINIMAGE' Width='1700' Height='2200' Resolution='200'>text</Page>";
            string folder = FortisServer.Write(
                "<Document Id='100' DocTypeId='1'><Version Id='1001' Major='1' Minor='0' IsMaster='true'><Value Field='Number'>A-1</Value>" +
                string.Format(page, "p1.tif") + string.Format(page, "p2.tif") + "</Version></Document>" +
                "<Document Id='200' DocTypeId='1'><Version Id='2001' Major='1' Minor='0' IsMaster='true'>" + string.Format(page, "missing.tif") + "</Version></Document>",
                "p1.tif", "p2.tif");
            string documentsFile = Path.Combine(folder, "documents.txt");
            // One tab-separated line per version: database name, database id, type name, type id,
            // document id and version id.
            File.WriteAllText(documentsFile, "Db\t7\tInvoice\t1\t100\t1001\nDb\t7\tInvoice\t1\t200\t2001\n");
            string mapFile = Path.Combine(folder, "map.txt");
            // Each map line holds a field name and its new name, separated by a tab.
            File.WriteAllText(mapFile, "INVOICENUMBER\tINVOICE_NO\n");
            string output = Path.Combine(folder, "out");

            // Positional arguments come first, then options; --max-pages 1 with --zip turns
            // document 100's two pages into a PDF plus the originals archive.
            Assert.Equal(0, Program.Main(new[] { "Fortis", folder, "admin", "secret", documentsFile, output, "--versions", "--max-pages", "1", "--zip", "--map", mapFile }));
            // Each document gets its own folder, named after its document id, under the output
            // folder.
            Assert.True(File.Exists(Path.Combine(output, "100", "1.0", "originalfiles.zip")));
            Assert.Contains("Document ID=1001 - Number=A-1", File.ReadAllText(Path.Combine(output, "ConvertedToPDFDocumentsList.log")));
            Assert.Contains("Document ID=2001 - ", File.ReadAllText(Path.Combine(output, "FailedDocumentsList.txt")));

            // The same call with a missing server folder fails at login and returns 1.
            Assert.Equal(1, Program.Main(new[] { "Fortis", Path.Combine(folder, "none"), "admin", "secret", documentsFile, output }));
        }
    }
}
