/*
 * Command-line exporter. It reads six positional arguments and optional flags, loads a
 * tab-separated documents file, and logs in through the chosen adapter before touching any
 * document. Each document is exported by adapter.GetDocument into a folder named after its
 * DocumentId, and its versions, files and fields are printed. Failures and PDF-converted versions
 * are collected in lists that share one FexFile, which holds the server name. After the loop, both
 * summaries are written and the adapter logs out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RalviVik.DocumentContentProcessing.DocumentPackage;

namespace FEXtoDWX
{
	/// <summary>
	/// The start: exports the documents listed in a documents file from a Fortis or NorlaNex server.
	/// </summary>
	public class Program
	{
		private const string Usage = "Usage: FEXtoDWX.exe <Fortis|NorlaNex> <server> <user> <password> <documents file> <output folder> [--versions] [--fulltext] [--max-pages N] [--zip] [--map <file>]";

		public static int Main(string[] args)
		{
			// All six positional arguments are required; the flags are optional.
			if (args.Length < 6)
			{
				Console.WriteLine(Usage);
				return 1;
			}

			IDocumentAdapter adapter = CreateAdapter(args[0]);
			if (adapter == null)
			{
				return 1;
			}

			// Flags follow the positional arguments and may come in any order.
			List<string> options = args.Skip(6).ToList();

			string server = args[1];
			string outputFolder = args[5];
			bool includeVersions = options.Contains("--versions");
			bool includeFullText = options.Contains("--fulltext");
			bool includeZip = options.Contains("--zip");
			// N is parsed from the argument right after the flag, so "--max-pages 50" gives 50;
			// without the flag the value is 0.
			int maxPages = options.Contains("--max-pages") ? int.Parse(options[options.IndexOf("--max-pages") + 1]) : 0;
			Dictionary<string, string> fieldNameMap = new Dictionary<string, string>();
			if (options.Contains("--map"))
			{
				// Lines "KEY<tab>NAME", KEY being the upper-cased type name and field name.
				foreach (string[] line in File.ReadAllLines(options[options.IndexOf("--map") + 1]).Where(x => x.Length > 0).Select(x => x.Split('\t')))
				{
					// A line without a tab maps its key to an empty string. A repeated key keeps
					// the last line's value.
					fieldNameMap[line[0]] = line.Length > 1 ? line[1] : "";
				}
			}

			// One document a line: DatabaseName, DatabaseId, DocTypeName, DocTypeId, DocumentId, DocumentVersionId.
			List<FexDoc> docs = File.ReadAllLines(args[4]).Where(x => x.Trim().Length > 0).Select(x => x.Split('\t')).Select(x => new FexDoc()
			{
				DatabaseName = x[0],
				DatabaseId = x[1],
				DocTypeName = x[2],
				DocTypeId = x[3],
				DocumentId = x[4],
				DocumentVersionId = x[5]
			}).ToList();

			try
			{
				// A failed login ends the run before any folder is created.
				adapter.LoginUser(server, args[2], args[3]);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				return 1;
			}

			Directory.CreateDirectory(outputFolder);
			FexFile fexFile = new FexFile() { ServerName = server };
			List<Tuple<FexFile, FexDoc, Document>> failed = new List<Tuple<FexFile, FexDoc, Document>>();
			List<Tuple<FexFile, FexDoc, Document>> convertedToPDF = new List<Tuple<FexFile, FexDoc, Document>>();
			foreach (FexDoc doc in docs)
			{
				Documents versions;
				// The trailing separator makes this a folder path, for example "out" and "123"
				// give "out\123\" on Windows.
				string docFolder = Path.Combine(outputFolder, doc.DocumentId) + Path.DirectorySeparatorChar;
				bool ok = adapter.GetDocument(doc, docFolder, includeVersions, includeFullText, out versions, fieldNameMap, maxPages, includeZip);
				Console.WriteLine("Document " + doc.DocumentId + " (" + doc.DocTypeName + "): " + (ok ? "OK" : "FAILED"));
				if (!ok)
				{
					// The last entry is the metadata-only one read after the failure, if any.
					failed.Add(Tuple.Create(fexFile, doc, versions.Versions.LastOrDefault()));
					continue;
				}

				foreach (Document version in versions.Versions)
				{
					Console.WriteLine("  Version " + version.VersionNumber + (version.IsCurrentVersion ? " (current)" : "") + (version.FortisConvertedToPDF ? " (converted to PDF)" : ""));
					for (int i = 0; i < version.DocumentFileInfos.Length; i++)
					{
						DocumentFileInfo file = version.DocumentFileInfos[i];
						// Annotations is indexed in step with DocumentFileInfos. A null RtfText
						// counts as 0 characters.
						Console.WriteLine("    File " + file.CaptureFileName + ": page " + file.PageCount + ", " + version.Annotations[i].Count + " annotation(s), " + (file.RtfText ?? "").Length + " characters of text");
					}
					foreach (IndexField field in version.DocumentMetaData.Fields)
					{
						IndexFieldKeywords keywords = field.Item as IndexFieldKeywords;
						// Keyword lists are joined with "|"; other values use the invariant
						// culture, so dates and numbers print the same on any machine.
						string value = keywords != null ? string.Join("|", keywords.Keyword) : Convert.ToString(field.Item, CultureInfo.InvariantCulture);
						// Values over 60 characters are cut to 57 plus "...", keeping every
						// printed value at 60 characters or fewer.
						Console.WriteLine("    " + field.Name + "=" + (value.Length > 60 ? value.Substring(0, 57) + "..." : value));
					}
					if (version.FortisConvertedToPDF)
					{
						convertedToPDF.Add(Tuple.Create(fexFile, doc, version));
					}
				}
			}

			adapter.WriteErrorSummary(outputFolder, failed);
			adapter.WriteConvertedToPDFSummary(outputFolder, convertedToPDF);
			adapter.LogoutUser();
			Console.WriteLine(docs.Count - failed.Count + " of " + docs.Count + " document(s) exported, " + failed.Count + " failed.");
			// The exit code is 0 even when some documents failed; only argument, adapter or login
			// problems return 1.
			return 0;
		}

		/// <summary>
		/// The adapter for a server kind; null, with a message, when this build has none.
		/// </summary>
		private static IDocumentAdapter CreateAdapter(string name)
		{
			// The match is exact and case-sensitive, so "fortis" is rejected with the usage text.
			switch (name)
			{
				case "Fortis":
					return new FortisDocumentAdapter();
				case "NorlaNex":
					return new NorlaNexDocumentAdapter();
				default:
					Console.WriteLine(Usage);
					return null;
			}
		}
	}
}
