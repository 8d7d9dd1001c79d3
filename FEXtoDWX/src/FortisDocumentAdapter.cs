/*
 * Exports documents from an external repository through static ObjectAccessLayer calls and turns
 * each exported version into a Document that carries its files, per-page info, annotations and
 * typed index metadata. LoginUser must run first, because it stores the id and token that every
 * later ObjectAccessLayer call passes; LogoutUser clears them again. The public GetDocument picks
 * the versions to export and calls the private GetDocument for each one. That method exports pages
 * into a folder named after the version and calls GetDocumentMetaData, which types the raw field
 * strings using per-document-type field info cached for the adapter's lifetime. On failure,
 * exported files and version folders are deleted, and two summary writers turn lists of document
 * tuples into text logs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using Atalasoft.Annotate;
using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;

namespace FEXtoDWX
{
    public partial class FortisDocumentAdapter : IDocumentAdapter
    {
        #region Login/Logout
        /// <summary>
        /// Session identifier, created by LoginUser as a new GUID and passed with token on every
        /// ObjectAccessLayer call; null means logged out.
        /// </summary>
        private string id;
        /// <summary>
        /// Value returned by the login call; LogoutUser treats a null here, or a null id, as "not
        /// logged in".
        /// </summary>
        private string token;
        /// <summary>
        /// One logger shared by all instances, created for the declaring type that reflection finds
        /// for this static initializer.
        /// </summary>
        private static readonly RalviVik.LoggingNew.IContextAwareLogger _logger = RalviVik.LoggingNew.LoggerFactory.Create(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A second call replaces id and token without logging out the earlier session first.
        /// </summary>
        public void LoginUser(string serverURL, string username, string password)
        {
            try
            {
                // Environment.SetEnvironmentVariable without a target changes only the current
                // process, and each call appends serverURL again, so repeated logins add repeated
                // entries.
                string path = Environment.GetEnvironmentVariable("Path");
                Environment.SetEnvironmentVariable("Path", path + ";" + serverURL);

                //Return error
                if (!Directory.Exists(serverURL))
                {
                    // Runs after Path has already been extended, so the extra entry stays even
                    // when this throws.
                    throw new Exception("The Fortis path does not exist or is not accessible: \r\n" + serverURL);
                }

                // A new GUID per login, so each session gets its own id.
                id = Guid.NewGuid().ToString();
                // The Admin station type and the value 60 are passed as given; the token returned
                // here is needed by every later call.
                token = ObjectAccessLayer.LOGIN.LoginUser(id, username, password, ObjectAccessLayer.STATIONTYPE.Admin, 60);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows with the original stack trace kept.
                throw;
            }
        }

        /// <summary>
        /// Calling this before login, or twice in a row, returns without contacting the server.
        /// </summary>
        public void LogoutUser()
        {
            if (token == null || id == null)
            {
                return;
            }

            try
            {
                // Errors from the server logout are swallowed, so the fields below are cleared in
                // every case and the adapter always ends up logged out locally.
                ObjectAccessLayer.LOGIN.LogoutUser(id, token);
            }
            catch (Exception e) { };

            id = null;
            token = null;
        }
        #endregion

        #region Document Import
        /// <summary>
        /// Cache keyed by "DatabaseName\DocTypeId", mapping each field name to its FIELDINFO;
        /// GetDocumentMetaData fills it on the first document of each type.
        /// </summary>
        Dictionary<string, Dictionary<string, ObjectAccessLayer.FIELDINFO>> typeLookup = new Dictionary<string, Dictionary<string, ObjectAccessLayer.FIELDINFO>>();
        /// <summary>
        /// Holds the DisplayField name for each key; GetDocumentMetaData compares it with raw field
        /// names to choose the DWDISPLAYNAME value.
        /// </summary>
        Dictionary<string, string> displayFieldNameLookup = new Dictionary<string, string>();

        /// <summary>
        /// Retrieve a single Fortis document with its versions
        /// </summary>
        /// <param name="doc">The document to retrieve</param>
        /// <param name="outputFolder">The base folder location where the returned pages/files should be placed</param>
        /// <param name="includeVersions">Choose to retrieve all versions of the doc or to only include the current versions</param>
        /// <param name="includeFullText">Retreive the full text of the document? Note this can have a performance penalty</param>
        /// <param name="returnDocuments">Back to the caller the Fortis document as a comparable Document type for import into DW</param>
        /// <param name="fieldNameMap">A map of custom field name mappings</param>
        /// <returns>True on success else false</returns>
        public bool GetDocument(FexDoc doc, string outputFolder, bool includeVersions, bool includeFullText,
                                out Documents returnDocuments, Dictionary<string, string> fieldNameMap, int limitMaxPages, bool includeZIPArchive)
        {
            // Assigned before the try, so the out parameter is set on every path and the finally
            // block can always walk Versions.
            returnDocuments = new Documents();

            bool functionReturnStatus = false;

            try
            {
                returnDocuments.Versions = new List<Document>();
                // Without versions, a single 1.0 master entry is built from DocumentVersionId, so
                // output lands in a "1.0" folder whatever the real version number is.
                if (includeVersions == false)
                {
                    // uint.Parse throws on a non-numeric or negative id; the catch below then
                    // runs.
                    returnDocuments.Versions.Add(GetDocument(doc,
                                                            new ObjectAccessLayer.VERSIONDOCUMENTINFO()
                                                            {
                                                                ID = uint.Parse(doc.DocumentVersionId),
                                                                MajorVersion = 1,
                                                                MinorVersion = 0,
                                                                IsMaster = true
                                                            },
                                                            outputFolder,
                                                            fieldNameMap,
                                                            includeFullText,
                                                            limitMaxPages,
                                                            includeZIPArchive));

                    functionReturnStatus = true;
                }
                else
                {
                    // If GetAllVersions fails, the same single 1.0 entry used when versions are
                    // off is substituted, so a failed version listing does not fail the document.
                    ObjectAccessLayer.VERSIONDOCUMENTINFO[] versions;
                    try
                    {
                        versions = ObjectAccessLayer.DOCUMENT.GetAllVersions(id, token,
                                                                             doc.DatabaseName, uint.Parse(doc.DocTypeId), uint.Parse(doc.DocumentId));
                    }
                    catch (Exception)
                    {
                        versions = new ObjectAccessLayer.VERSIONDOCUMENTINFO[] {
                            new ObjectAccessLayer.VERSIONDOCUMENTINFO()
                            {
                                ID = uint.Parse(doc.DocumentVersionId),
                                MajorVersion = 1,
                                MinorVersion = 0,
                                IsMaster = true
                            }
                        };
                    }

                    // Versions are exported in order. If, say, 1.0 and 1.1 succeed and 2.0 throws,
                    // the private GetDocument removes the 2.0 folder itself and the finally block
                    // below deletes the 1.0 and 1.1 folders.
                    for (int i = 0; i < versions.Length; i++)
                    {
                        returnDocuments.Versions.Add(GetDocument(doc,
                                                                 versions[i],
                                                                 outputFolder,
                                                                 fieldNameMap,
                                                                 includeFullText,
                                                                 limitMaxPages,
                                                                 includeZIPArchive));
                    }

                    functionReturnStatus = true;
                }
            }
            catch (System.Exception e)
            {
                #region Handle deleted versions
                // Falls back to a metadata-only document read straight from the field data, so the
                // caller still has index values to report.
                _logger.Error(e, e.Message);

                // The result stays false even when the fallback succeeds, so the caller sees a
                // failure while returnDocuments may hold one metadata-only Document.
                functionReturnStatus = false;
                try
                {
                    // GetData returns parallel arrays: result.fields[i] names the field whose
                    // value is ((object[])result.data)[i].
                    var result = ObjectAccessLayer.DOCUMENT.GetData(id, token, doc.DatabaseName,
                                                                    uint.Parse(doc.DocTypeId), uint.Parse(doc.DocumentVersionId), null);

                    List<ObjectAccessLayer.DWFIELDDATA> fieldValues = new List<ObjectAccessLayer.DWFIELDDATA>();
                    for (int i = 0; i < result.fields.Length; i++)
                    {
                        // A null element would make GetType throw; the empty catch below swallows
                        // that, and then no fallback document is added.
                        object item = ((object[])result.data)[i];
                        Type itemType = item.GetType();

                        // A bare System.Object instance is taken to mean "no value" and becomes a
                        // null FieldValue.
                        if (itemType.FullName == "System.Object")
                        {
                            fieldValues.Add(new ObjectAccessLayer.DWFIELDDATA()
                            {
                                FieldName = result.fields[i].Name,
                                FieldValue = null
                            });
                        }
                        else if (itemType.IsArray)
                        {
                            //Multi-valued VF
                            Array arr = (Array)item;
                            // Elements are joined with "|", so {"A","B","C"} becomes "A|B|C",
                            // which GetDocumentMetaData splits back for multi-value fields; an
                            // empty array throws here and is swallowed below.
                            string itemList = arr.GetValue(0).ToString();
                            for (int j = 1; j < arr.Length; j++)
                            {
                                itemList = itemList + "|" + arr.GetValue(j).ToString();
                            }

                            fieldValues.Add(new ObjectAccessLayer.DWFIELDDATA()
                            {
                                FieldName = result.fields[i].Name,
                                FieldValue = itemList
                            });
                        }
                        else
                        {
                            // Any other value type is stored through its ToString(), so numbers
                            // and dates arrive in the current culture's text form.
                            fieldValues.Add(new ObjectAccessLayer.DWFIELDDATA()
                            {
                                FieldName = result.fields[i].Name,
                                FieldValue = item.ToString()
                            });
                        }
                    }

                    // This Document has no files and no VersionNumber, and the empty folder path
                    // means no LEVEL fields are added for it.
                    returnDocuments.Versions.Add(new Document()
                    {
                        DocumentMetaData = GetDocumentMetaData(doc,
                                                           fieldValues.ToArray(),
                                                           "",
                                                           new ObjectAccessLayer.VERSIONDOCUMENTINFO()
                                                           {
                                                               IsMaster = true,
                                                               MajorVersion = 1,
                                                               MinorVersion = 0,
                                                               ID = uint.Parse(doc.DocumentVersionId)
                                                           },
                                                           fieldNameMap)
                    });
                }
                catch
                {
                }
                #endregion
            }
            finally
            {
                // Cleanup runs only on failure; entries without a VersionNumber, such as the
                // fallback document, are skipped, and deletion errors are ignored.
                if (functionReturnStatus == false)
                {
                    foreach (Document version in returnDocuments.Versions)
                    {
                        if (string.IsNullOrEmpty(version.VersionNumber) == false)
                        {
                            // Rebuilds the same "base\Major.Minor" path that the private
                            // GetDocument created for this version.
                            string versionPath = Path.Combine(outputFolder, version.VersionNumber);
                            try
                            {
                                Directory.Delete(versionPath, true);
                            }
                            catch
                            {
                            }
                        }
                    }
                };
            }

            // True only when every requested version was exported without an exception.
            return functionReturnStatus;
        }

        /// <summary>
        /// Gets a single Fortis document version
        /// </summary>
        /// <param name="fexDoc">The document from which we want to retrieve a specific version</param>
        /// <param name="versionInfo">The Fortis document version we want to import</param>
        /// <param name="includeFullText">Default is to include fulltext entries in the metadata fields</param>
        /// <param name="limitMaxPages">When specified, limit the number of pages returned. If 0 or <0 then no limit is set on the number of pages returned</param>
        /// <param name="fieldNameMap">Mapping between original Fortis field names and new RalviVik field names</param>
        private Document GetDocument(FexDoc fexDoc,
                                     ObjectAccessLayer.VERSIONDOCUMENTINFO versionInfo, string outputFolderBase,
                                     Dictionary<string, string> fieldNameMap, bool includeFullText,
                                     int limitMaxPages, bool includeZIPArchive)
        {
            // Declared outside the try so the catch block can delete whatever was exported before
            // the failure.
            ObjectAccessLayer.DWDOCUMENTINFO docInfo = null;
            string outputFolder = null;
            bool convertedToPDF = false;
            try
            {
                // Each version gets its own subfolder, for example base\2.1 for major 2, minor 1;
                // an existing folder is reused.
                outputFolder = Path.Combine(outputFolderBase, versionInfo.MajorVersion + "." + versionInfo.MinorVersion);
                if (Directory.Exists(outputFolder) == false)
                {
                    Directory.CreateDirectory(outputFolder);
                }

                //Export
                ObjectAccessLayer.DOCUMENTPROPERTIES docProperties = ObjectAccessLayer.DOCUMENT.GetProperties(id, token,
                                                                                                              fexDoc.DatabaseName, uint.Parse(fexDoc.DocTypeId), versionInfo.ID, false);
                // The page limit applies only when it is positive and the document has more pages
                // than the limit; a limit of 5 on a 3-page document takes the full-export branches
                // below.
                if (limitMaxPages > 0 && docProperties.nPages > limitMaxPages)
                {
                    // The negation of includeFullText is passed on, together with the page limit
                    // and the ZIP flag.
                    docInfo = ObjectAccessLayer.DOCUMENT.GetDWDataLimitMaxPages(id, token,
                                                                                fexDoc.DatabaseName, uint.Parse(fexDoc.DocTypeId), versionInfo.ID,
                                                                                outputFolder, includeFullText == false, (uint)limitMaxPages, includeZIPArchive);

                    // A first page numbered "0" is the case the code treats as converted; it sets
                    // convertedToPDF and renumbers that page to "1" so the page counts parsed
                    // later start at 1.
                    if (docInfo.FilePages[0].PageNumber == "0")
                    {
                        convertedToPDF = true;
                        docInfo.FilePages[0].PageNumber = "1";

                        // With ZIP requested and extra page files present, those files are packed
                        // into originalfiles.zip and the page list shrinks to two entries.
                        if (includeZIPArchive && docInfo.FilePages.Length > 1)
                        {
                            // Saved before FilePages is replaced, because the rebuilt array needs
                            // the first file's path.
                            string path = docInfo.FilePages[0].PageFilePath;
                            string zipPath = outputFolder + "\\originalfiles.zip";

                            using (FileStream zipToOpen = File.Create(zipPath))
                            {
                                using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(zipToOpen, System.IO.Compression.ZipArchiveMode.Create, true))
                                {
                                    for (int i = 1; i < docInfo.FilePages.Length; i++)
                                    {
                                        // Entry names combine the page number and file name, so
                                        // pages 1 and 2 holding a.tif and b.tif become
                                        // "Page_1_a.tif" and "Page_2_b.tif".
                                        System.IO.Compression.ZipArchiveEntry pageEntry = archive.CreateEntry("Page_" + docInfo.FilePages[i].PageNumber + "_" + Path.GetFileName(docInfo.FilePages[i].PageFilePath));
                                        using (Stream writer = pageEntry.Open())
                                        {
                                            using (var binWriter = new BinaryWriter(writer))
                                            {
                                                binWriter.Write(File.ReadAllBytes(docInfo.FilePages[i].PageFilePath));
                                            }
                                        }
                                    }

                                    // Source files are deleted only after all entries have been
                                    // written, so a read failure part way through leaves the
                                    // originals in place.
                                    for (int i = 1; i < docInfo.FilePages.Length; i++)
                                    {
                                        File.Delete(docInfo.FilePages[i].PageFilePath);
                                    }
                                }
                            }

                            // The rebuilt list holds the converted file as page "1" and the ZIP as
                            // page "2", both without full-text files.
                            docInfo.FilePages = new ObjectAccessLayer.DWMAGPAGEDATA[2];

                            docInfo.FilePages[0] = new ObjectAccessLayer.DWMAGPAGEDATA();
                            docInfo.FilePages[0].PageNumber = "1";
                            docInfo.FilePages[0].PageFilePath = path;
                            docInfo.FilePages[0].FTIndexFilePath = null;

                            docInfo.FilePages[1] = new ObjectAccessLayer.DWMAGPAGEDATA();
                            docInfo.FilePages[1].PageNumber = "2";
                            docInfo.FilePages[1].PageFilePath = zipPath;
                            docInfo.FilePages[1].FTIndexFilePath = null;
                        }
                    }
                }
                else if (includeFullText)
                {
                    // Without a page limit, the export includes or skips full text depending on
                    // includeFullText.
                    docInfo = ObjectAccessLayer.DOCUMENT.GetDWData(id, token,
                                                                   fexDoc.DatabaseName, uint.Parse(fexDoc.DocTypeId), versionInfo.ID, outputFolder);
                }
                else
                {
                    docInfo = ObjectAccessLayer.DOCUMENT.GetDWDataSkipFulltextData(id, token,
                                                                   fexDoc.DatabaseName, uint.Parse(fexDoc.DocTypeId), versionInfo.ID, outputFolder);
                }

                // ToArray runs the projection once, right here. GetFullTextData deletes each text
                // file it reads, so a lazy query enumerated again later would return empty text;
                // int.Parse throws on a non-numeric page number, which triggers the cleanup below.
                var files = docInfo.FilePages.Select(x =>
                {
                    return new DocumentFileInfo()
                    {
                        PageCount = int.Parse(x.PageNumber),
                        CaptureFileName = Path.GetFileName(x.PageFilePath),
                        Path = x.PageFilePath,
                        RtfText = GetFullTextData(x.FTIndexFilePath)
                    };
                }).ToArray();

                //Get page dimensions
                Dictionary<int, Dimension> pageDimensions = new Dictionary<int, Dimension>();
                // A second properties call, with the last flag set to true, supplies the per-page
                // pageInfo used for sizes.
                var properties = ObjectAccessLayer.DOCUMENT.GetProperties(id, token,
                                                                          fexDoc.DatabaseName, uint.Parse(fexDoc.DocTypeId), versionInfo.ID, true);
                // Keys are 1-based page numbers (i + 1), matching the page numbering of the
                // exported files.
                for (int i = 0; i < properties.pageInfo.Length; i++)
                {
                    var page = properties.pageInfo[i];
                    // BINIMAGE pages get no entry, so the annotation conversion finds no
                    // dimensions for them.
                    if (page.bDataType != ObjectAccessLayer.PAGETYPE.BINIMAGE)
                    {
                        //For non-Binary images, pull the resolution/size information in so that we can position annotations correctly.
                        pageDimensions.Add(i + 1, new Dimension()
                        {
                            Height = (int)Utilities.ConvertPixelsToTwips(page.wHeight, page.wVRes),
                            Width = (int)Utilities.ConvertPixelsToTwips(page.wWidth, page.wHRes)
                        });
                    }
                }

                // VersionNumber uses the same "Major.Minor" text as the folder name, which the
                // public GetDocument relies on to delete folders on failure.
                return new Document()
                {
                    DocumentMetaData = GetDocumentMetaData(fexDoc,
                                                       docInfo.FieldValues,
                                                       docInfo.FolderPath,
                                                       versionInfo,
                                                       fieldNameMap),
                    DocumentFiles = docInfo.FilePages.Select(x =>
                    {
                        return x.PageFilePath;
                    }).ToArray(),
                    DocumentFileInfos = files,
                    VersionNumber = versionInfo.MajorVersion + "." + versionInfo.MinorVersion,
                    Annotations = GetAnnotations(docInfo.Annotations, files, pageDimensions),
                    IsCurrentVersion = versionInfo.IsMaster,
                    FortisConvertedToPDF = convertedToPDF
                };
            }
            catch (System.Exception e)
            {
                #region Cleanup on failure
                // Deletes every exported page file and then the whole version folder, including
                // files that were already in it, before rethrowing so the caller's catch and
                // finally run.
                if (docInfo != null)
                {
                    foreach (var page in docInfo.FilePages)
                    {
                        try
                        {
                            File.Delete(page.PageFilePath);
                        }
                        catch { };
                    }
                }

                if (outputFolder != null)
                {
                    try
                    {
                        Directory.Delete(outputFolder, true);
                    }
                    catch
                    {
                    }
                }
                #endregion

                // Rethrow keeps the stack trace; the public GetDocument logs it and marks the
                // document as failed.
                throw;
            }
        }

        /// <summary>
        /// Obtains a document page's text contents from the values stored in the path
        /// </summary>
        /// <param name="path">The path to the text data. The path is deleted and the values returned.</param>
        /// <returns>Return the text in the specified path and return it, else return an empty string.</returns>
        string GetFullTextData(string path)
        {
            // Stays "" when the path is null or blank or the read fails; read errors are logged,
            // not thrown.
            string rtn = "";
            try
            {
                if (string.IsNullOrWhiteSpace(path) == false)
                {
                    rtn = File.ReadAllText(path);
                }
            }
            catch (Exception e)
            {
                _logger.Error(e, e.Message);
            }
            finally
            {
                try
                {
                    // Deletion is attempted even after a failed read, and errors, including one
                    // from a null path, are ignored, so each text file can be read only once.
                    File.Delete(path);
                }
                catch
                {
                }
            }

            return rtn;
        }

        private RalviVik.DocumentContentProcessing.DocumentPackage.DocumentMetadata GetDocumentMetaData(FexDoc doc,
                                                                        ObjectAccessLayer.DWFIELDDATA[] fieldValues,
                                                                        string folderPath,
                                                                        ObjectAccessLayer.VERSIONDOCUMENTINFO versionInfo,
                                                                        Dictionary<string, string> fieldNameMap)
        {
            // Fields are added in this order: one per raw field value, then LEVEL1..n from the
            // folder path, then MIGRATIONID, DOCTYPE, FOLDERSECURITY and DWDISPLAYNAME.
            RalviVik.DocumentContentProcessing.DocumentPackage.DocumentMetadata metaData = new RalviVik.DocumentContentProcessing.DocumentPackage.DocumentMetadata();
            metaData.Fields = new List<IndexField>();

            //Build a map of field name to field info object
            Dictionary<string, ObjectAccessLayer.FIELDINFO> typeFields;
            // Stays "" when no field matches the type's display field.
            string DWDisplayName = "";
            string displayFieldName = "";
            // typeLookup and displayFieldNameLookup are filled together and keyed by database name
            // and DocTypeId, so a hit in one always has an entry in the other. Both live as long as
            // the adapter.
            string typeKey = doc.DatabaseName + "\\" + doc.DocTypeId;
            if (typeLookup.ContainsKey(typeKey))
            {
                typeFields = typeLookup[typeKey];
                displayFieldName = displayFieldNameLookup[typeKey];
            }
            else
            {
                typeFields = new Dictionary<string, ObjectAccessLayer.FIELDINFO>();
                // Field info and extra info are looked up by DocTypeName, while the cache key
                // above uses DocTypeId.
                var fieldsInfo = ObjectAccessLayer.DOCUMENTTYPE.GetFields(id, token,
                                                                          doc.DatabaseName, doc.DocTypeName, true);
                var docTypeExtraInfo = ObjectAccessLayer.DATABASE.GetDocTypeExtraInfoByName(id, token, doc.DatabaseName, doc.DocTypeName);
                foreach (var typeField in fieldsInfo)
                {
                    // Dictionary.Add throws if the type returns the same field name twice.
                    typeFields.Add(typeField.Name, typeField);
                }

                displayFieldName = docTypeExtraInfo.DisplayField;

                // Both caches are written only after both server calls succeed, so a failure
                // leaves no partial entry and the next document retries.
                typeLookup.Add(typeKey, typeFields);
                displayFieldNameLookup.Add(typeKey, displayFieldName);
            }

            // Created per call, so generated names are checked only against names already given to
            // fields of this one document.
            HashSet<string> newFieldNames = new HashSet<string>();

            //Loop through all fields
            foreach (var fieldValue in fieldValues)
            {
                // Defaults for fields missing from the type info, or with null info: a Keyword
                // holding the raw string.
                IndexFieldType type = IndexFieldType.Keyword;
                ItemChoiceType choiceType = ItemChoiceType.Keyword;
                object value = fieldValue.FieldValue;

                //Get the field type information
                if (typeFields.ContainsKey(fieldValue.FieldName))
                {
                    var fieldInfo = typeFields[fieldValue.FieldName];
                    if (fieldInfo != null)
                    {
                        if (fieldInfo.isMultiValue)
                        {
                            type = IndexFieldType.KeywordArray;
                            choiceType = ItemChoiceType.KeywordArray;

                            RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldKeywords keywords =
                                new RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldKeywords();
                            // Splits on "|", the separator used when joining multi-value arrays,
                            // so "A|B" becomes ["A","B"]; a blank value gives an empty list.
                            keywords.Keyword = string.IsNullOrWhiteSpace(fieldValue.FieldValue) ? new List<string>() : fieldValue.FieldValue.Split('|').ToList();
                            // A single keyword longer than 255 characters fails the whole version,
                            // through the cleanup in the private GetDocument.
                            if (keywords.Keyword.Count > 0 && keywords.Keyword.Max(x => x.Length) > 255)
                            {
                                throw new System.Exception("Unable to import document of type " + doc.DocTypeName + " with ID " + doc.DocumentVersionId + " because a value in the MVF field " + fieldValue.FieldName + " is larger than the max allowed Keyword field length in RalviVik");
                            }
                            value = keywords;
                        }
                        else
                        {
                            switch ((FieldType)fieldInfo.dataType)
                            {
                                case FieldType.Character:
                                case FieldType.VariableCharacter:
                                    // Character fields wider than 2000 become FullText; a
                                    // size-4000 field becomes FullText, while a size-50 field
                                    // stays Keyword.
                                    if (fieldInfo.size > 2000)
                                    {
                                        type = IndexFieldType.FullText;
                                        choiceType = ItemChoiceType.FullText;
                                    }
                                    else
                                    {
                                        type = IndexFieldType.Keyword;
                                        choiceType = ItemChoiceType.Keyword;
                                    }
                                    value = fieldValue.FieldValue;
                                    break;

                                case FieldType.Date:
                                    {
                                        type = IndexFieldType.Date;
                                        choiceType = ItemChoiceType.Date;

                                        DateTime dt;
                                        if (!string.IsNullOrEmpty(fieldValue.FieldValue))
                                        {
                                            // TryParse uses the current culture; an empty or
                                            // unparsable value becomes null, but the field is
                                            // still added with IsNull false.
                                            if (DateTime.TryParse(fieldValue.FieldValue, out dt))
                                            {
                                                value = dt;
                                            }
                                            else
                                            {
                                                value = null;
                                            }
                                        }
                                        else
                                        {
                                            value = null;
                                        }
                                        break;
                                    }

                                case FieldType.TimeStamp:
                                    {
                                        type = IndexFieldType.DateTime;
                                        choiceType = ItemChoiceType.DateTime;

                                        DateTime dt;
                                        if (!string.IsNullOrEmpty(fieldValue.FieldValue))
                                        {
                                            if (DateTime.TryParse(fieldValue.FieldValue, out dt))
                                            {
                                                // The parsed time is taken as local and converted to
                                                // UTC, so 10:00 on a machine at UTC+2 is stored as
                                                // 08:00 UTC.
                                                DateTime utc = DateTime.SpecifyKind(dt, DateTimeKind.Local);
                                                value = utc.ToUniversalTime();
                                            }
                                            else
                                            {
                                                value = null;
                                            }
                                        }
                                        else
                                        {
                                            value = null;
                                        }
                                        break;
                                    }

                                case FieldType.Integer:
                                case FieldType.ShortInteger:
                                    {
                                        type = IndexFieldType.Int;
                                        choiceType = ItemChoiceType.Int;

                                        long val;
                                        if (!string.IsNullOrEmpty(fieldValue.FieldValue))
                                        {
                                            // Both integer kinds are parsed as Int64; text out of
                                            // range or non-numeric becomes null.
                                            if (Int64.TryParse(fieldValue.FieldValue, out val))
                                            {
                                                value = val;
                                            }
                                            else
                                            {
                                                value = null;
                                            }
                                        }
                                        else
                                        {
                                            value = null;
                                        }
                                        break;
                                    }

                                case FieldType.Real:
                                    {
                                        type = IndexFieldType.Decimal;
                                        choiceType = ItemChoiceType.Decimal;

                                        decimal val;
                                        if (!string.IsNullOrEmpty(fieldValue.FieldValue))
                                        {
                                            // Parsed with the current culture into decimal;
                                            // failures become null.
                                            if (decimal.TryParse(fieldValue.FieldValue, out val))
                                            {
                                                value = val;
                                            }
                                            else
                                            {
                                                value = null;
                                            }
                                        }
                                        else
                                        {
                                            value = null;
                                        }
                                        break;
                                    }

                                case FieldType.LongVariableCharacter:
                                    type = IndexFieldType.FullText;
                                    choiceType = ItemChoiceType.FullText;
                                    value = fieldValue.FieldValue;
                                    break;

                                // Exceptions thrown here, and for any type code not listed, stop
                                // the whole version through the private GetDocument's cleanup.
                                case FieldType.LongVariableBinary:
                                    throw new Exception("Unsupported field type" + (FieldType)fieldInfo.dataType);

                                default:
                                    throw new Exception("Unknown field type: " + (FieldType)fieldInfo.dataType);
                            }
                        }
                    }
                }

                string newFieldName;
                // The map key is the upper-cased type name directly followed by the upper-cased
                // field name; type "Invoice" with field "Amount" looks up "INVOICEAMOUNT".
                if (fieldNameMap.ContainsKey(doc.DocTypeName.ToUpper() + fieldValue.FieldName.ToUpper()))
                {
                    //Lookup custom field name
                    newFieldName = fieldNameMap[doc.DocTypeName.ToUpper() + fieldValue.FieldName.ToUpper()];

                    // Custom names are added to the set without a uniqueness check, and generated
                    // names later in this call are checked against them.
                    if (!string.IsNullOrEmpty(newFieldName))
                    {
                        //Custom field name was provided for this field
                        newFieldNames.Add(newFieldName);
                    }
                    else
                    {
                        //Generate field name
                        newFieldName = new string((doc.DocTypeName + fieldValue.FieldName).ToCharArray().Where(c => char.IsLetterOrDigit(c)).Select<char, char>(x => x < 127 ? char.ToUpper(x) : '_').ToArray());
                        newFieldName = Utilities.MakeUniqueName(newFieldName, newFieldNames, 30);
                        newFieldNames.Add(newFieldName);
                    }
                }
                else
                {
                    //Generate field name
                    newFieldName = new string((doc.DocTypeName + fieldValue.FieldName).ToCharArray().Where(c => char.IsLetterOrDigit(c)).Select<char, char>(x => x < 127 ? char.ToUpper(x) : '_').ToArray());
                    newFieldName = Utilities.MakeUniqueName(newFieldName, newFieldNames, 30);
                    newFieldNames.Add(newFieldName);
                }

                // Name is upper-cased again, so custom names end up upper case too; Label keeps
                // the raw field name, which the summary writers print.
                metaData.Fields.Add(new IndexField()
                {
                    Type = type,
                    Item = value,
                    ItemElementName = choiceType,
                    Name = newFieldName.ToUpper(),
                    IsNull = false,
                    Label = fieldValue.FieldName
                });

                // Exact, case-sensitive match on the raw field name; DWDisplayName takes the typed
                // value's ToString, so a parsed date uses the current culture's format.
                if (fieldValue.FieldName == displayFieldName)
                {
                    DWDisplayName = value == null ? "" : value.ToString();
                }
            }

            //Add in the folder path as separate fields
            if (string.IsNullOrEmpty(folderPath) == false)
            {
                // Splits on backslashes and drops empty parts, so "\A\B\" gives LEVEL1=A and
                // LEVEL2=B.
                var splitPath = folderPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < splitPath.Length; i++)
                {
                    metaData.Fields.Add(new IndexField()
                    {
                        Name = "LEVEL" + (i + 1),
                        Item = splitPath[i],
                        ItemElementName = ItemChoiceType.Keyword,
                        Type = IndexFieldType.Keyword
                    });
                }
            }

            //Add in the ID and DOCTYPE
            metaData.Fields.Add(new IndexField()
            {
                Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.Keyword,
                Item = doc.DatabaseId + "_" + doc.DocumentId,
                ItemElementName = ItemChoiceType.Keyword,
                Name = "MIGRATIONID",
                IsNull = false
            });

            // Upper-case type name, matching the case used when keys for fieldNameMap are built.
            metaData.Fields.Add(new IndexField()
            {
                Type = IndexFieldType.Keyword,
                Item = doc.DocTypeName.ToUpper(),
                ItemElementName = ItemChoiceType.Keyword,
                Name = "DOCTYPE",
                IsNull = false
            });

            //Set DWDISPLAYNAME and folder security/Other metadata
            metaData.Fields.Add(new IndexField()
            {
                Type = IndexFieldType.KeywordArray,
                Item = new RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldKeywords()
                {
                    Keyword = new List<string>()
                },
                ItemElementName = ItemChoiceType.KeywordArray,
                Name = "FOLDERSECURITY",
                IsNull = true
            });

            // Has no Label, so the summary writers leave it out together with the LEVEL,
            // MIGRATIONID, DOCTYPE and FOLDERSECURITY fields.
            metaData.Fields.Add(new IndexField()
            {
                Type = IndexFieldType.Keyword,
                Item = DWDisplayName,
                ItemElementName = ItemChoiceType.Keyword,
                Name = "DWDISPLAYNAME"
            });

            //Set other metadata
            metaData.Version = new DocumentVersion()
            {
                Major = (int)versionInfo.MajorVersion,
                Minor = (int)versionInfo.MinorVersion
            };
            // The title repeats the display value and is "" when no display field matched.
            metaData.Title = DWDisplayName;

            return metaData;
        }

        /// <summary>
        /// Converts a string formatted point into an <see cref="AnnotationPoint"/>. Example: "1.4,2.3"
        /// </summary>
        /// <param name="strPoint">The string representing the point</param>
        /// <returns>A <see cref="AnnotationPoint"/></returns>
        AnnotationPoint ParsePoint(string strPoint)
        {
            // Expects exactly "x,y"; with fewer than two parts split[1] throws, and extra parts
            // are ignored. double.Parse uses the current culture.
            var split = strPoint.Split(new string[] { "," }, StringSplitOptions.None);
            return new AnnotationPoint()
            {
                X = double.Parse(split[0]),
                Y = double.Parse(split[1])
            };
        }

        /// <summary>
        /// Wrapper that passes the string straight to ParsePoint.
        /// </summary>
        private AnnotationPoint ToAnnotationPoint(string point)
        {
            return ParsePoint(point);
        }

        /// <summary>
        /// Codes are compared with FIELDINFO.dataType after a cast; a code not listed here reaches
        /// the default case and fails the field.
        /// </summary>
        private enum FieldType : int
        {
            Character = 1,
            VariableCharacter = 12,
            LongVariableCharacter = -1,
            ShortInteger = 5,
            Integer = 4,
            Real = 8,
            Date = 9,
            TimeStamp = 11,
            LongVariableBinary = -4,
        }
        #endregion Document Import

        #region Errors and Summary
        /// <summary>
        /// Write out a text log of all documents which had import issues so the operator can review and re-attempt the failed documents
        /// </summary>
        public void WriteErrorSummary(string path, List<Tuple<FexFile, FexDoc, Document>> eventArgs)
        {
            // The file name is fixed, so each run replaces the previous list in the same folder.
            path = System.IO.Path.Combine(path, "FailedDocumentsList.txt");
            // An empty list deletes any existing file, so a run without failures leaves no old
            // list behind.
            if (eventArgs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < eventArgs.Count; i++)
                {
                    var doc = eventArgs[i].Item2;

                    var dwDoc = eventArgs[i].Item3;
                    string header = string.Format("Database={0} | DocType={1} | Document ID={2} - ",
                        doc.DatabaseName, doc.DocTypeName, doc.DocumentVersionId);

                    if (dwDoc != null)
                    {
                        // Writes one line per document: only fields with a Label appear, as
                        // Label=value joined by " | ", and KeywordArray values are joined with
                        // "|".
                        sb.Append(header + string.Join(" | ", dwDoc.DocumentMetaData.Fields.Where(x => !string.IsNullOrEmpty(x.Label)).Select(x => x.Label + "=" + (x.ItemElementName == ItemChoiceType.KeywordArray ? (object)string.Join("|", ((RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldKeywords)x.Item).Keyword) : x.Item))) + Environment.NewLine);
                    }
                    else
                    {
                        // A missing Document gives the header, a fixed message and an extra blank
                        // line.
                        sb.Append(header + "Unable to retrieve document index data" + Environment.NewLine + Environment.NewLine);
                    }
                }

                // Overwrites any existing file with the new list.
                File.WriteAllText(path, sb.ToString());
            }
            else
            {
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Write out a text log of all documents which were converted to PDF
        /// </summary>
        public void WriteConvertedToPDFSummary(string path, List<Tuple<FexFile, FexDoc, Document>> eventArgs)
        {
            // Same line format as the failure list, written to its own fixed file name.
            path = System.IO.Path.Combine(path, "ConvertedToPDFDocumentsList.log");
            // Unlike the failure list, an empty list leaves any existing file untouched.
            if (eventArgs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < eventArgs.Count; i++)
                {
                    var doc = eventArgs[i].Item2;

                    var dwDoc = eventArgs[i].Item3;
                    string header = string.Format("Database={0} | DocType={1} | Document ID={2} - ",
                        doc.DatabaseName, doc.DocTypeName, doc.DocumentVersionId);

                    if (dwDoc != null)
                    {
                        sb.Append(header + string.Join(" | ", dwDoc.DocumentMetaData.Fields.Where(x => !string.IsNullOrEmpty(x.Label)).Select(x => x.Label + "=" + (x.ItemElementName == ItemChoiceType.KeywordArray ? (object)string.Join("|", ((RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldKeywords)x.Item).Keyword) : x.Item))) + Environment.NewLine);
                    }
                    else
                    {
                        sb.Append(header + "Unable to retrieve document index data" + Environment.NewLine + Environment.NewLine);
                    }
                }

                // Overwrites any earlier list in the same folder.
                File.WriteAllText(path, sb.ToString());
            }
        }
        #endregion
    }
}
