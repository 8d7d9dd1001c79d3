/*
 * Tests the Fortis document adapter from start to finish against server folders built by
 * FortisServer. Each test writes a database file and page files to a temporary folder, logs in,
 * and calls GetDocument into a fresh output folder. It then checks the returned Documents and the
 * files left on disk. The cases cover login and logout, field typing and naming, versions, full
 * text, PDF conversion and zipping over a page limit, annotations, failed versions, rejected
 * documents and the two summary files; the adapter must be logged in before GetDocument is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using FEXtoDWX;
using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;
using Xunit;

namespace Tests.Fortis
{
    public class FortisDocumentAdapterTests
    {
        /// <summary>
        /// Every page is 1700 by 2200 pixels at 200 DPI, sizes the annotation test depends on; the
        /// element's text content serves as the page's full text.
        /// </summary>
        private const string Page = "<Page File='{0}' Type='{1}' Width='1700' Height='2200' Resolution='200'>{2}</Page>";

        /// <summary>
        /// IsMaster marks the version that later comes back with IsCurrentVersion set, as the
        /// all-versions test shows for 1002.
        /// </summary>
        private static string Version(string id, string major, string minor, bool master, string content)
        {
            return "<Version Id='" + id + "' Major='" + major + "' Minor='" + minor + "' IsMaster='" + (master ? "true" : "false") + "'>" + content + "</Version>";
        }

        /// <summary>
        /// The page type follows the extension: "p2.png" gives a COLORIMAGE page whose full text is
        /// "text of p2.png", while any other name, such as "p1.tif", gives BINIMAGE.
        /// </summary>
        private static string Pages(params string[] files)
        {
            return string.Concat(files.Select((x, i) => string.Format(Page, x, x.EndsWith(".png") ? "COLORIMAGE" : "BINIMAGE", "text of " + x)));
        }

        /// <summary>
        /// Document 100 in "Finance\2024": version 1001 (1.0) and master 1002 (2.1) with every field type.
        /// </summary>
        private static readonly string Invoice =
            "<Document Id='100' DocTypeId='1' FolderPath='Finance\\2024'>" +
            Version("1001", "1", "0", false, "<Value Field='Number'>A-1</Value>" + Pages("old.tif")) +
            Version("1002", "2", "1", true,
                "<Value Field='Number'>A-1</Value><Value Field='Customer'>Acme</Value><Value Field='Date'>2024-03-01</Value>" +
                "<Value Field='Received'>2024-03-02T10:30:00</Value><Value Field='Qty'>12</Value><Value Field='Amount'>1234.56</Value>" +
                "<Value Field='Notes'>long note</Value><Value Field='Tags'>a</Value><Value Field='Tags'>b</Value>" +
                "<Value Field='CustomerReferenceNumberPrimary'>P</Value><Value Field='CustomerReferenceNumberSecondary'>S</Value>" +
                Pages("p1.tif", "p2.png")) +
            "</Document>";

        /// <summary>
        /// ToDictionary throws on a repeated name, so every test using this also checks that the
        /// adapter's field names come out unique.
        /// </summary>
        private static Dictionary<string, IndexField> Fields(Document version)
        {
            return version.DocumentMetaData.Fields.ToDictionary(x => x.Name);
        }

        [Fact]
        public void LoginAndLogout_MissingServerFolderIsRefused()
        {
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png"));
            Documents documents;
            string output;
            // A logged-in adapter fetches version 1002 of document 100 successfully.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output));

            adapter.LogoutUser();
            // After LogoutUser the same call returns false rather than throwing.
            Assert.False(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output));

            // A server folder that does not exist is refused at login with an exception, not a
            // false result.
            Exception e = Assert.ThrowsAny<Exception>(() => new FortisDocumentAdapter().LoginUser("/no/such/fortis/folder", "admin", "secret"));
            Assert.StartsWith("The Fortis path does not exist or is not accessible", e.Message);
        }

        [Fact]
        public void CurrentVersion_TypedFieldsMapAndDocumentFields()
        {
            string folder = FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png");
            FortisDocumentAdapter adapter = FortisServer.Login(folder);
            // "INVOICENUMBER" is renamed to "INVOICE_NO", while an empty target leaves
            // "INVOICECUSTOMER" under its own name.
            Dictionary<string, string> map = new Dictionary<string, string>() { { "INVOICENUMBER", "INVOICE_NO" }, { "INVOICECUSTOMER", "" } };
            Documents documents;
            string output;
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, map: map));

            // Without the versions flag only the current version comes back, labelled "1.0"
            // whatever its stored 2.1, and its pages land in a "1.0" folder under output.
            Document version = documents.Versions.Single();
            Assert.Equal("1.0", version.VersionNumber);
            Assert.True(version.IsCurrentVersion);
            Assert.Equal(new[] { "p1.tif", "p2.png" }, Directory.GetFiles(Path.Combine(output, "1.0")).Select(Path.GetFileName).OrderBy(x => x));

            // Names are the upper-case type name followed by the upper-case field name, e.g.
            // Invoice and Qty give "INVOICEQTY"; Label keeps the server's own field name.
            Dictionary<string, IndexField> fields = Fields(version);
            Assert.Equal("A-1", fields["INVOICE_NO"].Item);
            Assert.Equal(IndexFieldType.Keyword, fields["INVOICE_NO"].Type);
            Assert.Equal("Number", fields["INVOICE_NO"].Label);
            Assert.Equal("Acme", fields["INVOICECUSTOMER"].Item);
            // Notes and Number share dataType 12 and differ only in size, 4000 against 20, yet
            // Notes comes as FullText and Number as a Keyword.
            Assert.Equal(ItemChoiceType.FullText, fields["INVOICENOTES"].ItemElementName);
            Assert.Equal(new DateTime(2024, 3, 1), fields["INVOICEDATE"].Item);
            Assert.Equal(ItemChoiceType.Date, fields["INVOICEDATE"].ItemElementName);
            // The timestamp is taken as local time and returned in UTC, so the expected value
            // depends on the machine's time zone.
            DateTime received = (DateTime)fields["INVOICERECEIVED"].Item;
            Assert.Equal(DateTimeKind.Utc, received.Kind);
            Assert.Equal(DateTime.SpecifyKind(new DateTime(2024, 3, 2, 10, 30, 0), DateTimeKind.Local).ToUniversalTime(), received);
            Assert.Equal(ItemChoiceType.DateTime, fields["INVOICERECEIVED"].ItemElementName);
            // The integer comes back as a long and the real as a decimal; the multi-value Tags
            // become a keyword array in the order the values were stored.
            Assert.Equal(12L, fields["INVOICEQTY"].Item);
            Assert.Equal(1234.56m, fields["INVOICEAMOUNT"].Item);
            Assert.Equal(ItemChoiceType.KeywordArray, fields["INVOICETAGS"].ItemElementName);
            Assert.Equal(new[] { "a", "b" }, ((IndexFieldKeywords)fields["INVOICETAGS"].Item).Keyword);
            // Both long names cut to 30 characters; the second gets a counter.
            Assert.Equal("P", fields["INVOICECUSTOMERREFERENCENUMBER"].Item);
            // "INVOICECUSTOMERREFERENCENUMBERPRIMARY" has 37 characters and its first 30 equal
            // those of the Secondary name, so the second field has its last character replaced by
            // 1.
            Assert.Equal("S", fields["INVOICECUSTOMERREFERENCENUMBE1"].Item);

            // LEVEL1 and LEVEL2 are the parts of FolderPath "Finance\2024"; MIGRATIONID joins
            // DatabaseId 7 and document id 100 with '_'; DWDISPLAYNAME takes the display field
            // Number.
            Assert.Equal("Finance", fields["LEVEL1"].Item);
            Assert.Equal("2024", fields["LEVEL2"].Item);
            Assert.Equal("7_100", fields["MIGRATIONID"].Item);
            Assert.Equal("INVOICE", fields["DOCTYPE"].Item);
            Assert.True(fields["FOLDERSECURITY"].IsNull);
            Assert.Equal("A-1", fields["DWDISPLAYNAME"].Item);
            Assert.Equal("A-1", version.DocumentMetaData.Title);
            // The metadata version follows the "1.0" label, not the server's 2.1.
            Assert.Equal(1, version.DocumentMetaData.Version.Major);
            Assert.Equal(0, version.DocumentMetaData.Version.Minor);

            // Another database's type with the same id has its own fields and display field.
            File.WriteAllText(Path.Combine(folder, "Other.xml"),
                "<Database><DocType Id=\"1\" Name=\"Contract\" DisplayField=\"Signed\"><Field Name=\"Signed\" dataType=\"9\" size=\"10\"/></DocType>" +
                "<Document Id=\"600\" DocTypeId=\"1\">" + Version("6001", "1", "0", true, "<Value Field=\"Signed\">2024-05-01</Value>" + Pages("p1.tif")).Replace('\'', '"') + "</Document></Database>");
            FexDoc contract = FortisServer.Doc("600", "6001", "Contract");
            // With DatabaseName "Other" the adapter reads Other.xml, whose type 1 has its own
            // fields even though Db also has a type 1.
            contract.DatabaseName = "Other";
            Assert.True(FortisServer.Get(adapter, contract, out documents, out output));
            fields = Fields(documents.Versions[0]);
            Assert.Equal(ItemChoiceType.Date, fields["CONTRACTSIGNED"].ItemElementName);
            // A date display field is given as the parsed DateTime's ToString, so the expected
            // text follows the current culture.
            Assert.Equal(new DateTime(2024, 5, 1).ToString(), fields["DWDISPLAYNAME"].Item);
        }

        [Fact]
        public void AllVersionsInTheirFolders_FallbackToCurrentVersion()
        {
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png"));
            Documents documents;
            string output;
            // With versions set, every version comes back, oldest first, each in a folder named
            // major.minor; only the master is current.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, versions: true));

            Assert.Equal(new[] { "1.0", "2.1" }, documents.Versions.Select(x => x.VersionNumber));
            Assert.Equal(new[] { false, true }, documents.Versions.Select(x => x.IsCurrentVersion));
            Assert.True(File.Exists(Path.Combine(output, "1.0", "old.tif")));
            Assert.True(File.Exists(Path.Combine(output, "2.1", "p2.png")));
            // Every version, not only the first, carries the document fields, here the two LEVEL
            // fields.
            Assert.Equal(2, Fields(documents.Versions[1]).Count(x => x.Key.StartsWith("LEVEL")));

            // An unknown document id: the version list cannot be read, the current version comes as 1.0.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("999", "1002"), out documents, out output, versions: true));
            Document version = documents.Versions.Single();
            Assert.Equal("1.0", version.VersionNumber);
            Assert.True(version.IsCurrentVersion);
            // The fallback still takes its pages from version id 1002.
            Assert.Equal(new[] { "p1.tif", "p2.png" }, version.DocumentFileInfos.Select(x => x.CaptureFileName));
        }

        [Fact]
        public void FullTextIsReadAndItsFilesDeleted_SkippedWithoutFullText()
        {
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png"));
            Documents documents;
            string output;
            // With full text on, each file's RtfText holds its page's text and the full-text files
            // are deleted, so only the two page files remain.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, fullText: true));
            Assert.Equal(new[] { "text of p1.tif", "text of p2.png" }, documents.Versions[0].DocumentFileInfos.Select(x => x.RtfText));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "1.0")).Length);

            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output));
            // Without full text RtfText is an empty string, not null.
            Assert.Equal(new[] { "", "" }, documents.Versions[0].DocumentFileInfos.Select(x => x.RtfText));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "1.0")).Length);
        }

        [Fact]
        public void OverThePageLimit_OnePdf_WithZipTheOriginalsAsPage2()
        {
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png"));
            Documents documents;
            string output;
            // Two pages against a limit of 1: the version becomes a single PDF counted as one
            // page, whose content starts with the PDF header.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, maxPages: 1));
            Document version = documents.Versions[0];
            Assert.True(version.FortisConvertedToPDF);
            DocumentFileInfo pdf = version.DocumentFileInfos.Single();
            Assert.Equal(1, pdf.PageCount);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf.Path));

            // With zip set, the originals follow as a second file, originalfiles.zip, counted as
            // page 2; its entries are "Page_" plus the page number, '_' and the file name, and the
            // loose page files are removed.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, maxPages: 1, zip: true));
            version = documents.Versions[0];
            Assert.True(version.FortisConvertedToPDF);
            Assert.Equal(new[] { 1, 2 }, version.DocumentFileInfos.Select(x => x.PageCount));
            Assert.Equal("originalfiles.zip", version.DocumentFileInfos[1].CaptureFileName);
            using (ZipArchive zip = ZipFile.OpenRead(version.DocumentFiles[1]))
            {
                Assert.Equal(new[] { "Page_1_p1.tif", "Page_2_p2.png" }, zip.Entries.Select(x => x.FullName));
            }
            Assert.False(File.Exists(Path.Combine(output, "1.0", "p1.tif")));

            // A rerun into the same folder replaces a longer archive left by an earlier run.
            long zipLength = new FileInfo(version.DocumentFiles[1]).Length;
            // Padding by 100000 bytes makes the archive longer than a fresh one; GetDocument is
            // called directly because Get would pick a new output folder.
            File.AppendAllText(version.DocumentFiles[1], new string('x', 100000));
            Assert.True(adapter.GetDocument(FortisServer.Doc("100", "1002"), output, false, false, out documents, new Dictionary<string, string>(), 1, true));
            Assert.Equal(zipLength, new FileInfo(documents.Versions[0].DocumentFiles[1]).Length);

            // At the limit the pages come as they are.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, maxPages: 2, zip: true));
            // Two pages against a limit of 2 are not converted, so only a page count above the
            // limit triggers conversion.
            Assert.False(documents.Versions[0].FortisConvertedToPDF);
            Assert.Equal(new[] { "p1.tif", "p2.png" }, documents.Versions[0].DocumentFileInfos.Select(x => x.CaptureFileName));
        }

        [Fact]
        public void AnnotationsOneListPerFile_BinaryInInches_ColourInFractionsOfThePage()
        {
            // Page 1 is binary and page 2 colour, so both point systems and all three annotation
            // kinds are exercised.
            string annotated = "<Document Id='300' DocTypeId='1'>" + Version("3001", "1", "0", true, Pages("p1.tif", "p2.png") +
                "<Annotation PageNumber='1' Type='RECTANGLE' Color='255'><Point>1,1</Point><Point>3,2.5</Point></Annotation>" +
                "<Annotation PageNumber='2' Type='LINES' Color='65280'><Point>0.5,0.25</Point><Point>1,1</Point></Annotation>" +
                "<Annotation PageNumber='2' Type='TEXT' Color='16711680' Text='Checked' FontHeight='32'><Point>0.5,0.5</Point></Annotation>") +
                "</Document>";
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(annotated, "p1.tif", "p2.png"));
            Documents documents;
            string output;
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("300", "3001"), out documents, out output));

            // Annotations come as one list per file: p1.tif holds one and p2.png two, and page
            // numbers restart at 1 in each file, so the page-2 annotations report page 1.
            List<List<NumberedAnnotation>> annotations = documents.Versions[0].Annotations;
            Assert.Equal(new[] { 1, 2 }, annotations.Select(x => x.Count));
            NumberedAnnotation rectangle = annotations[0][0];
            Assert.Equal(AnnotationKind.Rectangle, rectangle.Kind);
            Assert.Equal(1, rectangle.PageNumber);
            Assert.Equal("#FF0000", rectangle.Color);
            // Binary points are inches at 1440 twips each: (1,1) and (3,2.5) give 1440,1440 and
            // 4320,3600. Colour 255 has only the red byte set, giving "#FF0000".
            Assert.Equal(new[] { 1440.0, 1440.0, 4320.0, 3600.0 }, rectangle.Points.SelectMany(x => new[] { x.X, x.Y }));

            // 1700 x 2200 pixels at 200 DPI: 12240 x 15840 twips.
            NumberedAnnotation lines = annotations[1][0];
            Assert.Equal(AnnotationKind.Lines, lines.Kind);
            Assert.Equal(1, lines.PageNumber);
            Assert.Equal("#00FF00", lines.Color);
            // Fractions are multiplied by the page size: 0.5 × 12240 = 6120 and 0.25 × 15840 =
            // 3960, while (1,1) gives the full 12240, 15840.
            Assert.Equal(new[] { 6120.0, 3960.0, 12240.0, 15840.0 }, lines.Points.SelectMany(x => new[] { x.X, x.Y }));

            NumberedAnnotation text = annotations[1][1];
            Assert.Equal(AnnotationKind.Text, text.Kind);
            Assert.Equal("Checked", text.Text);
            Assert.Equal("#0000FF", text.Color);
            // The expected 480 is the stored FontHeight of 32 times 15.
            Assert.Equal(480, text.FontSize);
        }

        [Fact]
        public void FailedVersion_MetadataOnlyEntryAndVersionFoldersRemoved()
        {
            // Version 1002 names a page file the server folder does not hold.
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif"));
            Documents documents;
            string output;
            // Version 1.0 has all its pages, yet the call as a whole returns false, and the failed
            // version stays as an entry with a null VersionNumber.
            Assert.False(FortisServer.Get(adapter, FortisServer.Doc("100", "1002"), out documents, out output, versions: true));

            Assert.Equal(new[] { "1.0", null }, documents.Versions.Select(x => x.VersionNumber));
            // The folders of every version are removed, including that of 1.0, which did not fail.
            Assert.False(Directory.Exists(Path.Combine(output, "1.0")));
            Assert.False(Directory.Exists(Path.Combine(output, "2.1")));
            // The failed entry still carries its typed index data.
            Dictionary<string, IndexField> fields = Fields(documents.Versions[1]);
            Assert.Equal("A-1", fields["INVOICENUMBER"].Item);
            Assert.Equal(new[] { "a", "b" }, ((IndexFieldKeywords)fields["INVOICETAGS"].Item).Keyword);
            Assert.Equal(1234.56m, fields["INVOICEAMOUNT"].Item);
        }

        [Fact]
        public void RejectedDocuments_LongMultiValueAndBinaryField()
        {
            // Document 400 has one Tags value of 256 characters; 401 has one of exactly 255, a Qty
            // that is not a number and an empty Date; 500 is of type 2, whose only field is Blob.
            string documentsXml =
                "<Document Id='400' DocTypeId='1'>" + Version("4001", "1", "0", true, "<Value Field='Tags'>ok</Value><Value Field='Tags'>" + new string('x', 256) + "</Value>" + Pages("p1.tif")) + "</Document>" +
                "<Document Id='401' DocTypeId='1'>" + Version("4011", "1", "0", true, "<Value Field='Tags'>" + new string('x', 255) + "</Value><Value Field='Qty'>x</Value><Value Field='Date'></Value>" + Pages("p1.tif")) + "</Document>" +
                "<Document Id='500' DocTypeId='2'>" + Version("5001", "1", "0", true, "<Value Field='Blob'>00FF</Value>" + Pages("p1.tif")) + "</Document>";
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(documentsXml, "p1.tif"));
            Documents documents;
            string output;
            // A value over 255 characters rejects the whole document: the call returns false, with
            // no versions and no version folder.
            Assert.False(FortisServer.Get(adapter, FortisServer.Doc("400", "4001"), out documents, out output));
            Assert.Empty(documents.Versions);
            Assert.False(Directory.Exists(Path.Combine(output, "1.0")));

            // The type name and id must be passed as "Scan" and "2" so the adapter looks up type
            // 2.
            Assert.False(FortisServer.Get(adapter, FortisServer.Doc("500", "5001", "Scan", "2"), out documents, out output));

            // 255 characters still pass; values that do not parse and empty values become null.
            Assert.True(FortisServer.Get(adapter, FortisServer.Doc("401", "4011"), out documents, out output));
            Dictionary<string, IndexField> fields = Fields(documents.Versions[0]);
            Assert.Null(fields["INVOICEQTY"].Item);
            Assert.Null(fields["INVOICEDATE"].Item);
        }

        [Fact]
        public void Summaries_ErrorListRemovedWhenEmpty_PdfListKept()
        {
            FortisDocumentAdapter adapter = FortisServer.Login(FortisServer.Write(Invoice, "old.tif", "p1.tif", "p2.png"));
            FexDoc doc = FortisServer.Doc("100", "1002");
            Documents documents;
            string output;
            Assert.True(FortisServer.Get(adapter, doc, out documents, out output));
            // Only ServerName is set; database and type in the summary lines come from the FexDoc.
            FexFile server = new FexFile() { ServerName = "server" };
            // The null Document in the second entry stands for a document whose export gave
            // nothing.
            List<Tuple<FexFile, FexDoc, Document>> list = new List<Tuple<FexFile, FexDoc, Document>>()
            {
                Tuple.Create(server, doc, documents.Versions[0]),
                Tuple.Create(server, FortisServer.Doc("101", "1011"), (Document)null)
            };
            List<Tuple<FexFile, FexDoc, Document>> empty = new List<Tuple<FexFile, FexDoc, Document>>();

            adapter.WriteErrorSummary(output, list);
            string[] lines = File.ReadAllLines(Path.Combine(output, "FailedDocumentsList.txt"));
            // Each line gives database, type and the version id (1002, not 100), then the
            // name=value pairs joined with " | "; multi-value Tags read "a|b".
            Assert.StartsWith("Database=Db | DocType=Invoice | Document ID=1002 - Number=A-1 | Customer=Acme", lines[0]);
            Assert.Contains("Tags=a|b", lines[0]);
            // A null Document gets a fixed message in place of field values.
            Assert.Equal("Database=Db | DocType=Invoice | Document ID=1011 - Unable to retrieve document index data", lines[1]);
            adapter.WriteErrorSummary(output, empty);
            // An empty list deletes the error file left by the call above.
            Assert.False(File.Exists(Path.Combine(output, "FailedDocumentsList.txt")));

            adapter.WriteConvertedToPDFSummary(output, list.Take(1).ToList());
            string log = Path.Combine(output, "ConvertedToPDFDocumentsList.log");
            Assert.StartsWith("Database=Db | DocType=Invoice | Document ID=1002 - Number=A-1", File.ReadAllText(log));
            adapter.WriteConvertedToPDFSummary(output, empty);
            // The PDF summary, unlike the error list, is left in place when the list is empty.
            Assert.True(File.Exists(log));
        }
    }
}
