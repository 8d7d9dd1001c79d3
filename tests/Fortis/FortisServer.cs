/*
 * Builds the fixtures the Fortis tests run on. Write creates a unique temporary server folder
 * holding Db.xml, with the document types below and the given documents, plus one small file per
 * page name. Login opens an adapter on that folder, Doc names a document version in database "Db"
 * with id "7", and Get runs GetDocument into a new output folder; tests call them in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FEXtoDWX;

namespace Tests.Fortis
{
    /// <summary>
    /// Writes a server folder for the ObjectAccessLayer stand-in: database "Db" with the types
    /// below, the given documents and one small file per named page.
    /// </summary>
    internal static class FortisServer
    {
        /// <summary>
        /// Type 1 carries every field kind the tests check, including a multi-value field and two
        /// names longer than 30 characters once prefixed; type 2 has the single field Blob.
        /// </summary>
        private const string Types =
            "<DocType Id='1' Name='Invoice' DisplayField='Number'>" +
            "<Field Name='Number' dataType='12' size='20'/><Field Name='Customer' dataType='1' size='40'/>" +
            "<Field Name='Date' dataType='9' size='10'/><Field Name='Received' dataType='11' size='19'/>" +
            "<Field Name='Qty' dataType='4' size='4'/><Field Name='Amount' dataType='8' size='8'/>" +
            "<Field Name='Notes' dataType='12' size='4000'/><Field Name='Tags' dataType='12' size='255' isMultiValue='true'/>" +
            "<Field Name='CustomerReferenceNumberPrimary' dataType='12' size='20'/><Field Name='CustomerReferenceNumberSecondary' dataType='12' size='20'/>" +
            "</DocType>" +
            "<DocType Id='2' Name='Scan' DisplayField='Blob'><Field Name='Blob' dataType='-4' size='100'/></DocType>";

        public static string Write(string documents, params string[] pageFiles)
        {
            // The GUID gives each call its own folder, so tests never see each other's files.
            string folder = Path.Combine(Path.GetTempPath(), "fortis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Single quotes become double quotes, so callers can write attributes inside C#
            // strings without escaping; an apostrophe in a value would become a double quote too.
            File.WriteAllText(Path.Combine(folder, "Db.xml"), "<Database>" + Types + documents.Replace('\'', '"') + "</Database>");
            foreach (string page in pageFiles)
            {
                // The content is only a short text; no test reads these files as images.
                File.WriteAllText(Path.Combine(folder, page), "image " + page);
            }
            return folder;
        }

        public static FortisDocumentAdapter Login(string folder)
        {
            FortisDocumentAdapter adapter = new FortisDocumentAdapter();
            adapter.LoginUser(folder, "admin", "secret");
            return adapter;
        }

        public static FexDoc Doc(string documentId, string versionId, string docTypeName = "Invoice", string docTypeId = "1")
        {
            // DatabaseId "7" is what shows up in MIGRATIONID; without the optional arguments the
            // version is of type Invoice, id 1.
            return new FexDoc() { DatabaseName = "Db", DatabaseId = "7", DocTypeName = docTypeName, DocTypeId = docTypeId, DocumentId = documentId, DocumentVersionId = versionId };
        }

        /// <summary>
        /// GetDocument into a fresh output folder, returned in output.
        /// </summary>
        public static bool Get(IDocumentAdapter adapter, FexDoc doc, out Documents documents, out string output, bool versions = false, bool fullText = false,
                               int maxPages = 0, bool zip = false, Dictionary<string, string> map = null)
        {
            // Each call gets a new output folder, so nothing from an earlier run is seen.
            output = Path.Combine(Path.GetTempPath(), "fortis-out-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            // A null map becomes an empty one; maxPages 0 and zip false are what the other tests
            // run with, and they get their pages as they are.
            return adapter.GetDocument(doc, output, versions, fullText, out documents, map ?? new Dictionary<string, string>(), maxPages, zip);
        }
    }
}
