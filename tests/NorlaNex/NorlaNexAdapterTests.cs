/*
 * Tests the NorlaNex document adapter against a local server that serves sample data. Each test
 * logs in, requests a document as a FexDoc, and checks the Document list and files that
 * GetDocument writes: version selection, field naming and typing, full text, native files,
 * annotations and the failure summary. Most calls go through the fixture's Get helper, which
 * creates a fresh output folder and asserts success. The tests that expect failure call
 * GetDocument directly and check its false result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FEXtoDWX;
using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;
using Xunit;
using static Tests.NorlaNex.NorlaNexServerFixture;

namespace Tests.NorlaNex
{
    /// <summary>
    /// xUnit builds one NorlaNexServerFixture for the whole class, so every test uses the same
    /// running server, while each test logs in on an adapter of its own.
    /// </summary>
    public class NorlaNexAdapterTests : IClassFixture<NorlaNexServerFixture>
    {
        private readonly NorlaNexServerFixture server;

        public NorlaNexAdapterTests(NorlaNexServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Single throws when the name is missing or appears twice, so each lookup also asserts
        /// that the field name is unique in the version.
        /// </summary>
        private static IndexField Field(Document version, string name)
        {
            return version.DocumentMetaData.Fields.Single(x => x.Name == name);
        }

        [Fact]
        public void Login_RefusedWithServerMessage_LogoutEndsSession()
        {
            // An empty password is refused, and the exception carries the server's own message
            // text unchanged.
            Exception refused = Assert.Throws<Exception>(() => new NorlaNexDocumentAdapter().LoginUser(server.Url, "user", ""));
            Assert.Equal("Invalid user name or password.", refused.Message);

            // Only scheme, host and port of the server argument count.
            NorlaNexDocumentAdapter adapter = new NorlaNexDocumentAdapter();
            adapter.LoginUser(server.Url + "any/path", "user", "password");
            // Get asserts that GetDocument succeeded, so this line proves the session from the
            // previous login works.
            Assert.Single(Get(adapter, Doc(Invoice, Invoice11), false, false));
            adapter.LogoutUser();
            Documents documents;
            // After LogoutUser the session is gone, and GetDocument reports this by returning
            // false rather than by throwing.
            Assert.False(adapter.GetDocument(Doc(Invoice, Invoice11), NewFolder() + "/", false, false, out documents, new Dictionary<string, string>(), 0, false));
        }

        [Fact]
        public void CurrentVersion_NonMasterReplacedByMaster_WithTypedAndSystemFields()
        {
            // Invoice20 is a version id of the invoice, but not its master version.
            FexDoc doc = Doc(Invoice, Invoice20);
            // INVOICENUMBER is renamed to INVOICEPAGES, while an empty target leaves INVOICENOTES
            // under its default name.
            Dictionary<string, string> map = new Dictionary<string, string>() { { "INVOICENUMBER", "INVOICEPAGES" }, { "INVOICENOTES", "" } };
            Document version = Get(server.Login(), doc, false, false, map).Single();

            // The adapter writes the master's id back into the same FexDoc it was given, which is
            // why the test reads doc after the call.
            Assert.Equal(Invoice11, doc.DocumentVersionId);
            Assert.Equal("1.1", version.VersionNumber);
            Assert.True(version.IsCurrentVersion);
            // The mapped name takes INVOICEPAGES, so the Pages field is made unique.
            Assert.Equal("INV-1001", Field(version, "INVOICEPAGES").Item);
            Assert.Equal(IndexFieldType.MEMO, Field(version, "INVOICENOTES").Type);
            Assert.Equal(new DateTime(2019, 3, 4), Field(version, "INVOICEINVOICEDATE").Item);
            Assert.Equal(IndexFieldType.DATETIME, Field(version, "INVOICERECEIVED").Type);
            Assert.Equal(new DateTime(2019, 3, 5, 14, 30, 0), Field(version, "INVOICERECEIVED").Item);
            // The document's own Pages field would also be named INVOICEPAGES, so it receives the
            // suffix 1.
            Assert.Equal(4L, Field(version, "INVOICEPAGES1").Item);
            Assert.Equal(0.25m, Field(version, "INVOICERATE").Item);
            Assert.Equal(ItemChoiceType.DECIMALCONTENT, Field(version, "INVOICEAMOUNT").ItemElementName);
            Assert.Equal(99.95m, Field(version, "INVOICEAMOUNT").Item);
            // Folder levels become LEVEL1, LEVEL2 and so on, one per level the document has, so no
            // LEVEL4 is expected.
            Assert.Equal(new[] { "Finance", "Invoices", "2019" }, new[] { "LEVEL1", "LEVEL2", "LEVEL3" }.Select(x => Field(version, x).Item));
            Assert.DoesNotContain(version.DocumentMetaData.Fields, x => x.Name == "LEVEL4");
            // MIGRATIONID holds the document id, not the version id.
            Assert.Equal(Invoice, Field(version, "MIGRATIONID").Item);
            Assert.Equal("INVOICE", Field(version, "DOCTYPE").Item);
            Assert.Equal(new[] { "Accounting" }, ((IndexFieldKeywords)Field(version, "SECURITYPROFILE").Item).Keyword);
            Assert.Equal("Invoice INV-1001", Field(version, "DWDISPLAYNAME").Item);
            Assert.Equal("Invoice INV-1001", version.DocumentMetaData.Title);
            Assert.Equal(1, version.DocumentMetaData.Version.Major);
            Assert.Equal(1, version.DocumentMetaData.Version.Minor);
        }

        [Fact]
        public void AllVersions_OldestFirst_FallBackToMasterWithoutHistory()
        {
            List<Document> versions = Get(server.Login(), Doc(Invoice, Invoice20), true, false);
            Assert.Equal(new[] { "1.0", "1.1", "2.0" }, versions.Select(x => x.VersionNumber));
            // With versions requested, all three are returned in order, and only 1.1, the master,
            // is marked current.
            Assert.Equal(new[] { false, true, false }, versions.Select(x => x.IsCurrentVersion));
            // Version 1.0 has no invoice date: an empty typed field has no value.
            Assert.Null(Field(versions[0], "INVOICEINVOICEDATE").Item);

            // The letter has no version history: only its master version is taken.
            Document letter = Get(server.Login(), Doc(Letter, Letter1), true, false).Single();
            Assert.True(letter.IsCurrentVersion);
            Assert.Equal("Letter from Ada", letter.Name);
            // A document without history yields no version numbers in its metadata.
            Assert.Null(letter.DocumentMetaData.Version);
        }

        [Fact]
        public void FullText_OnlyWithDocumentGetEx()
        {
            NorlaNexDocumentAdapter adapter = server.Login();
            // RtfText is filled only when the fullText argument is true.
            Assert.Equal(@"{\rtf1 Invoice INV-1001, total 99.95}", Get(adapter, Doc(Invoice, Invoice11), false, true).Single().DocumentFileInfos[0].RtfText);
            Assert.Null(Get(adapter, Doc(Invoice, Invoice11), false, false).Single().DocumentFileInfos[0].RtfText);
        }

        [Fact]
        public void NativeFiles_DownloadedEachIntoItsOwnFolder()
        {
            // The output path has to end with a separator; the version folder is appended directly
            // to it.
            string output = NewFolder() + Path.DirectorySeparatorChar;
            Documents documents;
            Assert.True(server.Login().GetDocument(Doc(Invoice, Invoice11), output, false, false, out documents, new Dictionary<string, string>(), 0, false));
            string[] files = documents.Versions.Single().DocumentFiles;

            Assert.Equal(new[] { "scan.pdf", "photo.jpg", "stamp.gif" }, files.Select(Path.GetFileName));
            // Three distinct directories means each file sits in a folder of its own.
            Assert.Equal(3, files.Select(Path.GetDirectoryName).Distinct().Count());
            // Each file's grandparent folder is the output path plus the version number, giving
            // output/1.1/something/file.
            Assert.All(files, x => Assert.Equal(output + "1.1", Path.GetDirectoryName(Path.GetDirectoryName(x))));
            string version = Path.Combine(server.Sample, Database, Invoice11);
            // Only the PDF and the GIF are compared byte for byte, because the JPEG is rewritten.
            Assert.Equal(File.ReadAllBytes(Path.Combine(version, "scan.pdf")), File.ReadAllBytes(files[0]));
            Assert.Equal(File.ReadAllBytes(Path.Combine(version, "stamp.gif")), File.ReadAllBytes(files[2]));
        }

        [Fact]
        public void Annotations_PerFile_PagesRunOn_GifAt300Dpi_Jpeg96Rewritten_OldNamespaceRead()
        {
            Document version = Get(server.Login(), Doc(Invoice, Invoice11), false, false).Single();
            List<List<NumberedAnnotation>> annotations = version.Annotations;

            // There is one annotation list per native file, in the same order as DocumentFiles.
            Assert.Equal(3, annotations.Count);
            // scan.pdf, 200 DPI: a rectangle on page 1, lines and a text on page 2.
            Assert.Equal(new[] { 1, 2, 2 }, annotations[0].Select(x => x.PageNumber));
            NumberedAnnotation rectangle = annotations[0][0];
            Assert.Equal(AnnotationKind.Rectangle, rectangle.Kind);
            Assert.Equal("#FFFF00", rectangle.Color);
            Assert.Equal(new[] { 1440.0, 720.0, 4320.0, 2160.0 }, rectangle.Points.SelectMany(x => new[] { x.X, x.Y }));
            NumberedAnnotation lines = annotations[0].Single(x => x.Kind == AnnotationKind.Lines);
            Assert.Equal(new[] { 792.0, 792.0, 1440.0, 1080.0, 2160.0, 792.0 }, lines.Points.SelectMany(x => new[] { x.X, x.Y }));
            NumberedAnnotation text = annotations[0].Single(x => x.Kind == AnnotationKind.Text);
            Assert.Equal("Approved", text.Text);
            Assert.Equal(240, text.FontSize);
            // photo.jpg is the document's page 3, at 96 DPI.
            Assert.Equal(1, annotations[1].Single().PageNumber);
            Assert.Equal(720.0, annotations[1].Single().Points[0].X);
            Assert.NotEqual(File.ReadAllBytes(Path.Combine(server.Sample, Database, Invoice11, "photo.jpg")), File.ReadAllBytes(version.DocumentFiles[1]));
            // stamp.gif says 72 DPI but is placed at 300; its text is in the old namespace.
            NumberedAnnotation paid = annotations[2].Single();
            Assert.Equal("Paid", paid.Text);
            Assert.Equal(144.0, paid.Points[0].X);
            Assert.Equal(200, paid.FontSize);
        }

        [Fact]
        public void Failure_ReturnsFalse_SummaryListsFailuresAndIsDeletedWhenNone()
        {
            NorlaNexDocumentAdapter adapter = server.Login();
            // Guid.Empty as a version id matches nothing on the server.
            FexDoc missing = Doc(Invoice, Guid.Empty.ToString());
            Documents documents;
            Assert.False(adapter.GetDocument(missing, NewFolder() + "/", false, false, out documents, new Dictionary<string, string>(), 0, false));
            // On failure, Versions is an empty list, not null.
            Assert.Empty(documents.Versions);
            // With versions: no history and no master in another database fails too.
            FexDoc otherDatabase = Doc(Letter, Letter1);
            // Changing DatabaseId means the master lookup cannot succeed for this document.
            otherDatabase.DatabaseId = Guid.Empty.ToString();
            Assert.False(adapter.GetDocument(otherDatabase, NewFolder() + "/", true, false, out documents, new Dictionary<string, string>(), 0, false));

            string output = NewFolder();
            FexFile file = new FexFile() { ServerName = server.Url };
            adapter.WriteErrorSummary(output, new List<Tuple<FexFile, FexDoc, Document>>() { Tuple.Create(file, missing, (Document)null), Tuple.Create(file, otherDatabase, (Document)null) });
            string html = File.ReadAllText(Path.Combine(output, "FailedDocumentsList.html"));
            // Splitting on the list-item tag yields one more piece than there are tags, so the
            // count is Length - 1.
            Assert.Equal(2, html.Split(new[] { "<li>" }, StringSplitOptions.None).Length - 1);
            // The link is built from the server URL and the failing FexDoc's document, original
            // document, database and type ids. The missing version id goes in as documentId.
            Assert.Contains("<a href=\"" + server.Url + "NorlaNexClient?documentId=" + Guid.Empty + "&originalDocumentId=" + Invoice + "&databaseId=" + Database + "&typeId=1&documentName=Invoice\">" + Invoice + "</a>", html);

            // A summary call with an empty list removes the file written above, rather than
            // leaving an empty page.
            adapter.WriteErrorSummary(output, new List<Tuple<FexFile, FexDoc, Document>>());
            Assert.False(File.Exists(Path.Combine(output, "FailedDocumentsList.html")));
        }
    }
}
