// Stand-in for the Fortis server's in-process API (ObjectAccessLayer): the calls the FEXtoDWX
// Fortis adapter makes, answered from the server folder's XML files (see ServerData.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ObjectAccessLayer
{
    public static class LOGIN
    {
        private static readonly Dictionary<string, Tuple<string, string>> sessions = new Dictionary<string, Tuple<string, string>>();

        /// <summary>
        /// The server folder is the last ';'-separated entry of the environment variable "Path",
        /// which the caller extends before logging in.
        /// </summary>
        public static string LoginUser(string id, string username, string password, STATIONTYPE stationType, int timeoutMinutes)
        {
            // Only the user name is checked here; the password, station type and timeout are
            // ignored, unlike the real server, which checks the password before opening a session.
            if (string.IsNullOrEmpty(username))
            {
                throw new Exception("Login refused: no user name given.");
            }

            string folder = (Environment.GetEnvironmentVariable("Path") ?? "").Split(';').Last();
            if (!Directory.Exists(folder))
            {
                throw new Exception("No Fortis server folder at " + folder);
            }

            string token = Guid.NewGuid().ToString();
            sessions[id] = Tuple.Create(token, folder);
            return token;
        }

        public static void LogoutUser(string id, string token)
        {
            Folder(id, token);
            sessions.Remove(id);
        }

        internal static string Folder(string id, string token)
        {
            Tuple<string, string> session;
            if (id == null || !sessions.TryGetValue(id, out session) || session.Item1 != token)
            {
                throw new Exception("Not logged in.");
            }
            return session.Item2;
        }
    }

    public static class DATABASE
    {
        public static DOCTYPEEXTRAINFO GetDocTypeExtraInfoByName(string id, string token, string dbName, string docTypeName)
        {
            DOCTYPEDEF type = SERVERDATABASE.Load(id, token, dbName).DocType(x => x.Name == docTypeName, docTypeName);
            return new DOCTYPEEXTRAINFO() { DisplayField = type.DisplayField };
        }
    }

    public static class DOCUMENTTYPE
    {
        public static FIELDINFO[] GetFields(string id, string token, string dbName, string docTypeName, bool includeSystemFields)
        {
            return SERVERDATABASE.Load(id, token, dbName).DocType(x => x.Name == docTypeName, docTypeName).Fields.ToArray();
        }
    }

    public static class DOCUMENT
    {
        public static VERSIONDOCUMENTINFO[] GetAllVersions(string id, string token, string dbName, uint docTypeId, uint documentId)
        {
            DOCUMENTDEF doc = SERVERDATABASE.Load(id, token, dbName).Documents.FirstOrDefault(x => x.DocTypeId == docTypeId && x.Id == documentId);
            if (doc == null)
            {
                throw new Exception("Unknown document " + documentId + " of type " + docTypeId);
            }
            return doc.Versions.Select(x => new VERSIONDOCUMENTINFO() { ID = x.Id, MajorVersion = x.Major, MinorVersion = x.Minor, IsMaster = x.IsMaster }).ToArray();
        }

        /// <summary>
        /// The type's fields with the version's values: a string, a string array for a multi-value
        /// field, a bare object for an empty field.
        /// </summary>
        public static DOCUMENTDATA GetData(string id, string token, string dbName, uint docTypeId, uint versionId, object fieldList)
        {
            SERVERDATABASE db = SERVERDATABASE.Load(id, token, dbName);
            DOCUMENTDEF doc;
            VERSIONDEF version = db.Version(docTypeId, versionId, out doc);
            FIELDINFO[] fields = db.DocType(x => x.Id == docTypeId, docTypeId).Fields.ToArray();
            return new DOCUMENTDATA()
            {
                fields = fields,
                data = fields.Select(f =>
                {
                    string[] values = version.ValuesOf(f.Name);
                    return values.Length == 0 ? new object() : f.isMultiValue ? values : (object)values[0];
                }).ToArray()
            };
        }

        public static DOCUMENTPROPERTIES GetProperties(string id, string token, string dbName, uint docTypeId, uint versionId, bool includePageInfo)
        {
            DOCUMENTDEF doc;
            VERSIONDEF version = SERVERDATABASE.Load(id, token, dbName).Version(docTypeId, versionId, out doc);
            return new DOCUMENTPROPERTIES()
            {
                nPages = (uint)version.Pages.Count,
                pageInfo = includePageInfo ? version.Pages.Select(x => new PAGEINFO() { bDataType = x.Type, wWidth = x.Width, wHeight = x.Height, wHRes = x.Resolution, wVRes = x.Resolution }).ToArray() : null
            };
        }

        public static DWDOCUMENTINFO GetDWData(string id, string token, string dbName, uint docTypeId, uint versionId, string outputFolder)
        {
            return Export(id, token, dbName, docTypeId, versionId, outputFolder, false, 0, false);
        }

        public static DWDOCUMENTINFO GetDWDataSkipFulltextData(string id, string token, string dbName, uint docTypeId, uint versionId, string outputFolder)
        {
            return Export(id, token, dbName, docTypeId, versionId, outputFolder, true, 0, false);
        }

        /// <summary>
        /// A version with more than maxPages pages comes back as one PDF standing for the whole
        /// document, numbered page "0", followed by the original page files when includeZip is set.
        /// </summary>
        public static DWDOCUMENTINFO GetDWDataLimitMaxPages(string id, string token, string dbName, uint docTypeId, uint versionId, string outputFolder,
                                                            bool skipFullText, uint maxPages, bool includeZip)
        {
            return Export(id, token, dbName, docTypeId, versionId, outputFolder, skipFullText, maxPages, includeZip);
        }

        private static DWDOCUMENTINFO Export(string id, string token, string dbName, uint docTypeId, uint versionId, string outputFolder,
                                             bool skipFullText, uint maxPages, bool includeZip)
        {
            SERVERDATABASE db = SERVERDATABASE.Load(id, token, dbName);
            DOCUMENTDEF doc;
            VERSIONDEF version = db.Version(docTypeId, versionId, out doc);
            FIELDINFO[] fields = db.DocType(x => x.Id == docTypeId, docTypeId).Fields.ToArray();
            bool asPdf = maxPages > 0 && version.Pages.Count > maxPages;

            List<DWMAGPAGEDATA> pages = new List<DWMAGPAGEDATA>();
            if (asPdf)
            {
                string pdfPath = Path.Combine(outputFolder, versionId + ".pdf");
                WritePdf(pdfPath, version.Pages);
                pages.Add(new DWMAGPAGEDATA()
                {
                    PageNumber = "0",
                    PageFilePath = pdfPath,
                    FTIndexFilePath = skipFullText ? null : WriteText(pdfPath, string.Join(Environment.NewLine, version.Pages.Select(x => x.Text)))
                });
            }

            if (!asPdf || includeZip)
            {
                for (int i = 0; i < version.Pages.Count; i++)
                {
                    string pagePath = Path.Combine(outputFolder, Path.GetFileName(version.Pages[i].File));
                    File.Copy(Path.Combine(db.Folder, version.Pages[i].File), pagePath, true);
                    pages.Add(new DWMAGPAGEDATA()
                    {
                        PageNumber = (i + 1).ToString(),
                        PageFilePath = pagePath,
                        FTIndexFilePath = skipFullText || asPdf ? null : WriteText(pagePath, version.Pages[i].Text)
                    });
                }
            }

            return new DWDOCUMENTINFO()
            {
                FilePages = pages.ToArray(),
                FieldValues = fields.Select(f =>
                {
                    string[] values = version.ValuesOf(f.Name);
                    return new DWFIELDDATA() { FieldName = f.Name, FieldValue = values.Length == 0 ? null : string.Join("|", values) };
                }).ToArray(),
                FolderPath = doc.FolderPath,
                // The PDF stands for the whole document, so no page annotations come with it.
                Annotations = asPdf ? new DWANNOTATIONDATA[0] : version.Annotations.ToArray()
            };
        }

        private static string WriteText(string pagePath, string text)
        {
            string textPath = pagePath + ".txt";
            File.WriteAllText(textPath, text ?? "");
            return textPath;
        }

        /// <summary>
        /// A one-page PDF listing the document's page files (no rendering).
        /// </summary>
        private static void WritePdf(string path, List<PAGEDEF> pages)
        {
            StringBuilder content = new StringBuilder("BT /F1 12 Tf 72 750 Td 16 TL");
            for (int i = 0; i < pages.Count; i++)
            {
                string name = Path.GetFileName(pages[i].File).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                content.Append(" (Page " + (i + 1) + ": " + name + ") '");
            }
            content.Append(" ET");

            string[] objects = new string[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }
    }
}
