/*
 * Starts a DocumentServer on a loopback port for the lifetime of a test class and serves the
 * sample folder found next to the test sources. Helpers build FexDoc requests with fixed database
 * and document type values, create unique output folders, and call GetDocument with its success
 * asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using FEXtoDWX;
using Xunit;
using NorlaNexServer;

namespace Tests.NorlaNex
{
    /// <summary>
    /// Hosts the NorlaNex stand-in server on a free loopback port with the sample data.
    /// </summary>
    public class NorlaNexServerFixture : IDisposable
    {
        /// <summary>
        /// These ids must match the folder names in the sample data. The tests treat Invoice11 as
        /// the invoice's master version 1.1.
        /// </summary>
        public const string Database = "0d000000-0000-0000-0000-000000000001";
        public const string Invoice = "0a000000-0000-0000-0000-000000000001";
        public const string Invoice10 = "0a000000-0000-0000-0000-000000000010";
        public const string Invoice11 = "0a000000-0000-0000-0000-000000000011";
        public const string Invoice20 = "0a000000-0000-0000-0000-000000000020";
        public const string Letter = "0b000000-0000-0000-0000-000000000001";
        public const string Letter1 = "0b000000-0000-0000-0000-000000000010";

        private readonly DocumentServer server;

        public string Url { get; private set; }
        public string Sample { get; private set; }

        public NorlaNexServerFixture()
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once so
            // DocumentServer can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // CallerFilePath inserts this source file's path at compile time, so the sample folder
            // is found relative to the sources and not to the build output.
            Sample = Path.GetFullPath(Path.Combine(SourceFolder(), "..", "..", "stubs", "NorlaNexServer", "sample"));
            server = new DocumentServer(port, Sample);
            server.Start();
            Url = server.Url;
        }

        private static string SourceFolder([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }

        /// <summary>
        /// Each call returns a new, separately logged-in adapter.
        /// </summary>
        public NorlaNexDocumentAdapter Login()
        {
            NorlaNexDocumentAdapter adapter = new NorlaNexDocumentAdapter();
            adapter.LoginUser(Url, "user", "password");
            return adapter;
        }

        public static FexDoc Doc(string documentId, string versionId)
        {
            // Only the document and version ids vary; every request names the Finance database and
            // the Invoice type with id 1.
            return new FexDoc() { DatabaseName = "Finance", DatabaseId = Database, DocTypeName = "Invoice", DocTypeId = "1", DocumentId = documentId, DocumentVersionId = versionId };
        }

        /// <summary>
        /// GetDocument into a new output folder (with its trailing separator), asserting success.
        /// </summary>
        public static List<Document> Get(NorlaNexDocumentAdapter adapter, FexDoc doc, bool versions, bool fullText, Dictionary<string, string> map = null)
        {
            Documents documents;
            // A null map is replaced by an empty one.
            Assert.True(adapter.GetDocument(doc, NewFolder() + Path.DirectorySeparatorChar, versions, fullText, out documents, map ?? new Dictionary<string, string>(), 0, false));
            return documents.Versions;
        }

        public static string NewFolder()
        {
            // A new GUID per call gives each GetDocument run an empty folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "nntest-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void Dispose()
        {
            // Stops the server once after all tests in the class have run.
            server.Stop();
        }
    }
}
