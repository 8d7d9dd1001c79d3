/*
 * Exports documents from a remote document service over WCF into downloaded files and index
 * metadata. LoginUser must run first, because it creates the client and stores the session's
 * UserInfo, which every later request sends; LogoutUser clears both. The public GetDocument
 * fetches either one version or the whole version history. For each version, the private
 * GetDocument builds index fields from the service's typed field values, GetDocumentFiles
 * downloads the native files over HTTP, and GetAnnotations fetches annotations and groups them per
 * file by page range. Any service result code other than "0" becomes an exception through
 * CheckResult.
 */
using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;
using RalviVik.LoggingNew;
using FEXtoDWX.NorlaNex.DocumentService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;

using Atalasoft.Annotate;
using Atalasoft.Annotate.Formatters;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace FEXtoDWX
{
    public partial class NorlaNexDocumentAdapter : IDocumentAdapter
    {
        /// <summary>
        /// Set on successful login to the service endpoint's URI; file downloads later use only its
        /// scheme, host and port.
        /// </summary>
        private Uri serverUri = null;
        /// <summary>
        /// One logger shared by all instances, created for the declaring type.
        /// </summary>
        private static readonly IContextAwareLogger _logger = LoggerFactory.Create(
                   System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Session identity returned by AuthenticateUser and attached to every request; null means
        /// no one is logged in.
        /// </summary>
        private UserInfo docUserInfo = null;
        /// <summary>
        /// Created by LoginUser and used by all service calls; it is null before login and after
        /// logout.
        /// </summary>
        private DocumentServiceClient docClient = null;

        public void LoginUser(string serverURL, string username, string password)
        {
            Uri serverURI = new Uri(serverURL);
            var binding = new BasicHttpBinding("BasicHttpBinding_IDocumentService");
            var endPoint = new EndpointAddress(serverURI.GetLeftPart(UriPartial.Authority) + "/NorlaNexServices/DocumentService.svc/serverEndpoint");
            // Plain "http" gets no security; every other scheme, including https, gets transport
            // security, so the binding scheme matches the URL.
            if (serverURI.Scheme == "http")
            {
                binding.Security.Mode = BasicHttpSecurityMode.None;
            }
            else
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            docClient = new DocumentServiceClient(binding, endPoint);
            // The IPAddress slot is filled with a new GUID on each login, not with a real address.
            AuthenticateUserResponse loginResult = docClient.AuthenticateUser(new AuthenticateUserRequest()
            {
                UserInfo = new UserInfo()
                {
                    UserName = username,
                    Password = password,
                    IPAddress = Guid.NewGuid().ToString()
                }
            });
            // Throws on any non-"0" result code, so serverUri and docUserInfo stay unset when
            // login fails; the client is closed first.
            if (loginResult.ResultInfo.ResultCode != "0")
            {
                docClient.Close();
            }
            CheckResult(loginResult.ResultInfo);
            // Assigned only after CheckResult passes, so a failed login leaves the previous values
            // in place.
            this.serverUri = endPoint.Uri;
            docUserInfo = loginResult.UserInfo;
        }

        public void LogoutUser()
        {
            // Logging out without a session does nothing; errors while logging out are swallowed
            // and the client is aborted and dropped.
            if (docUserInfo != null)
            {
                try
                {
                    docClient.LogoutUser(new AuthenticateUserRequest()
                    {
                        UserInfo = docUserInfo
                    });
                    docClient.Close();
                }
                catch (Exception ex)
                {
                    // After a failed logout the channel is aborted rather than closed, and the
                    // session is still cleared below.
                    docClient.Abort();
                }
                docClient = null;
                docUserInfo = null;
            }
        }

        /// <summary>
        /// "0" is the only success code. Any other code throws a plain Exception carrying the
        /// server's message, which the callers' catch blocks log and rethrow or turn into false.
        /// </summary>
        private void CheckResult(ResultInfo result)
        {
            if (result.ResultCode != "0")
            {
                throw new Exception(result.ResultMessage);
            }
        }

        /// <summary>
        /// Returns false instead of throwing when anything fails, after logging; returnDocuments is
        /// always non-null but may hold only some of the versions. limitMaxPages and
        /// includeZIPArchive are not read here.
        /// </summary>
        public bool GetDocument(FexDoc doc, string outputFolder, bool includeVersions, bool includeFullText, out FEXtoDWX.Documents returnDocuments, Dictionary<string, string> fieldNameMap, int limitMaxPages, bool includeZIPArchive)
        {
            returnDocuments = new Documents();
            bool result = true;
            try
            {
                returnDocuments.Versions = new List<FEXtoDWX.Document>();
                // In single-version mode, the version named by doc is fetched first so its Master
                // flag can be checked.
                if (!includeVersions)
                {
                    DocumentGetResponse docResult = null;
                    // With includeFullText, the extended get call is used; otherwise the plain
                    // one. The private GetDocument makes the same choice when it has to fetch.
                    if (includeFullText)
                    {
                        DocumentGetExRequest docGetExRequest = new DocumentGetExRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            VersionID = new Guid(doc.DocumentVersionId)
                        };
                        docResult = docClient.DocumentGetEx(docGetExRequest);
                    }
                    else
                    {
                        DocumentGetRequest docGetRequest = new DocumentGetRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            VersionID = new Guid(doc.DocumentVersionId)
                        };
                        docResult = docClient.DocumentGet(docGetRequest);
                    }
                    CheckResult(docResult.ResultInfo);
                    //this is not master version
                    if (!docResult.Document.Documents[0].Master)
                    {
                        // For a non-master version, the master version id is looked up and written
                        // back into the caller's doc. The export therefore always yields the
                        // master version, and the caller sees the changed DocumentVersionId.
                        var docMasterResult = docClient.DocumentGetMasterVersionId(new DocumentGetMasterVersionIdRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            DocumentID = new Guid(doc.DocumentId)
                        });
                        CheckResult(docMasterResult.ResultInfo);
                        doc.DocumentVersionId = docMasterResult.MasterVersionID.ToString();
                        // Passing null makes the private GetDocument fetch the master version
                        // itself, because the response already held describes the non-master
                        // version.
                        returnDocuments.Versions.Add(GetDocument(doc, outputFolder, null, includeFullText, fieldNameMap));
                    }
                    else
                    {
                        // The response already fetched is the master version, so it is reused
                        // instead of being fetched again.
                        returnDocuments.Versions.Add(GetDocument(doc, outputFolder, docResult.Document, includeFullText, fieldNameMap));
                    }
                }
                else //get all versions
                {
                    // Starts empty, so if the history call succeeds with no entries, no versions
                    // are exported and the method still returns true.
                    CheckInHistory[] docVersionsResult = new CheckInHistory[] { };
                    try
                    {
                        var docVersionResult = docClient.DocumentGetVersionHistory(new DocumentGetVersionHistoryRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            DocumentID = new Guid(doc.DocumentId)
                        });
                        CheckResult(docVersionResult.ResultInfo);
                        // The history is reversed before export; see GetVersions.
                        docVersionsResult = GetVersions(docVersionResult.VersionHistory);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the history call, including a non-"0" result, falls back
                        // to exporting only the master version. If this fallback also fails, the
                        // outer catch returns false.
                        var docMasterResult = docClient.DocumentGetMasterVersionId(new DocumentGetMasterVersionIdRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            DocumentID = new Guid(doc.DocumentId)
                        });
                        CheckResult(docMasterResult.ResultInfo);
                        docVersionsResult = new CheckInHistory[1];
                        docVersionsResult[0] = new CheckInHistory() { _versionID = docMasterResult.MasterVersionID };
                    }
                    if (docVersionsResult.Length > 0)
                    {
                        foreach (var version in docVersionsResult)
                        {
                            // A fresh FexDoc per version, copying the caller's ids and type data,
                            // so the caller's doc is not changed in this mode.
                            returnDocuments.Versions.Add(GetDocument(new FexDoc()
                            {
                                DocumentId = doc.DocumentId,
                                DocumentVersionId = version._versionID.ToString(),
                                DatabaseName = doc.DatabaseName,
                                DatabaseId = doc.DatabaseId,
                                DocTypeName = doc.DocTypeName,
                                DocTypeId = doc.DocTypeId
                            }, outputFolder, null, includeFullText, fieldNameMap));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error retrieving document data");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Builds one exported version. It fetches the document unless one is passed in, then adds
        /// index fields, downloads files and gathers annotations. Every field value is read from
        /// Documents[0]. Errors are logged and rethrown to the public GetDocument.
        /// </summary>
        private FEXtoDWX.Document GetDocument(FexDoc doc, string outputFolder, DocumentResults document, bool includeFullText, Dictionary<string, string> fieldNameMap)
        {
            DocumentGetResponse docResult = null;
            try
            {
                // A null document means the caller has only ids, so the version is fetched with
                // the same full-text choice as the public method.
                if (document == null)
                {
                    if (includeFullText)
                    {
                        DocumentGetExRequest docGetExRequest = new DocumentGetExRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            VersionID = new Guid(doc.DocumentVersionId)
                        };
                        docResult = docClient.DocumentGetEx(docGetExRequest);
                    }
                    else
                    {
                        DocumentGetRequest docGetRequest = new DocumentGetRequest()
                        {
                            UserInfo = docUserInfo,
                            DatabaseID = new Guid(doc.DatabaseId),
                            VersionID = new Guid(doc.DocumentVersionId)
                        };
                        docResult = docClient.DocumentGet(docGetRequest);
                    }

                    CheckResult(docResult.ResultInfo);
                    document = docResult.Document;
                }

                DocumentMetadata md = new DocumentMetadata();

                //we need to build a DW DocType on the fly based on the FB fields
                //fields
                md.Fields = new List<RalviVik.DocumentContentProcessing.DocumentPackage.IndexField>();

                // fieldCntr pairs each entry of document.Fields with the same index in
                // Documents[0].FieldData, so the two arrays are read in step.
                int fieldCntr = 0;
                // Collects the names already assigned in this document, so generated names can be
                // made distinct from them.
                HashSet<string> setFieldNames = new HashSet<string>();
                if (document.Fields != null)
                {
                    foreach (var field in document.Fields)
                    {
                        IndexFieldType fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING;
                        ItemChoiceType itemChoiceType = ItemChoiceType.FIELDCONTENT;
                        object oValue = "";
                        switch (field.DataType)
                        {
                            case "Character":
                            case "Unicode Character":
                                // Text up to 2000 characters stays STRING; for example, size 2000
                                // is STRING and size 2001 becomes MEMO. Text values are copied
                                // as-is, including empty strings.
                                if (field.Size > 2000) //big text
                                {
                                    fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.MEMO;
                                    itemChoiceType = ItemChoiceType.MEMOCONTENT;
                                    oValue = document.Documents[0].FieldData[fieldCntr];
                                }
                                else
                                {
                                    fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING;
                                    itemChoiceType = ItemChoiceType.FIELDCONTENT;
                                    oValue = document.Documents[0].FieldData[fieldCntr];
                                }
                                break;
                            case "Date":
                                fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.DATE;
                                itemChoiceType = ItemChoiceType.DATECONTENT;
                                // Empty date text yields a null item. Non-empty text is parsed
                                // with DateTime.Parse under the current culture, and text that
                                // does not parse throws and fails the whole version.
                                if (!String.IsNullOrEmpty(document.Documents[0].FieldData[fieldCntr]))
                                {
                                    oValue = DateTime.Parse(document.Documents[0].FieldData[fieldCntr]);
                                }
                                else
                                {
                                    oValue = null;
                                }
                                break;
                            case "Date/Time":
                                fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.DATETIME;
                                itemChoiceType = ItemChoiceType.DATETIMECONTENT;
                                if (!String.IsNullOrEmpty(document.Documents[0].FieldData[fieldCntr]))
                                {
                                    oValue = DateTime.Parse(document.Documents[0].FieldData[fieldCntr]);
                                }
                                else
                                {
                                    oValue = null;
                                }
                                break;
                            case "Integer":
                            case "Short Integer":
                                fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.INTEGER;
                                itemChoiceType = ItemChoiceType.INTEGERCONTENT;
                                if (!String.IsNullOrEmpty(document.Documents[0].FieldData[fieldCntr]))
                                {
                                    // Whole numbers are parsed as Int64 for both integer kinds.
                                    oValue = Int64.Parse(document.Documents[0].FieldData[fieldCntr]);
                                }
                                else
                                {
                                    oValue = null;
                                }
                                break;
                            case "Real Number":
                            case "Decimal":
                                fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.DECIMAL;
                                itemChoiceType = ItemChoiceType.DECIMALCONTENT;
                                if (!String.IsNullOrEmpty(document.Documents[0].FieldData[fieldCntr]))
                                {
                                    // Real numbers go through decimal.Parse, and so do Currency
                                    // values below, both under the current culture.
                                    oValue = decimal.Parse(document.Documents[0].FieldData[fieldCntr]);
                                }
                                else
                                {
                                    oValue = null;
                                }
                                break;
                            case "Currency":
                                fieldType = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.DECIMAL;
                                itemChoiceType = ItemChoiceType.DECIMALCONTENT;
                                if (!String.IsNullOrEmpty(document.Documents[0].FieldData[fieldCntr]))
                                {
                                    oValue = decimal.Parse(document.Documents[0].FieldData[fieldCntr]);
                                }
                                else
                                {
                                    oValue = null;
                                }
                                break;
                            default:
                                // An unrecognised data type aborts the whole version rather than
                                // skipping the field.
                                throw new Exception("Unknown field type: " + field.DataType);
                        }

                        string fieldName;
                        // The lookup key is the upper-cased type name joined directly to the
                        // upper-cased field name, with no separator. For example, type "Invoice"
                        // and field "Due Date" give "INVOICEDUE DATE".
                        if (fieldNameMap.ContainsKey(document.TypeName.ToUpper() + field.Name.ToUpper()))
                        {
                            fieldName = fieldNameMap[document.TypeName.ToUpper() + field.Name.ToUpper()];
                            // A non-empty mapped name is used as given, without the uniqueness
                            // step. An empty mapped name falls through to a generated name.
                            if (!String.IsNullOrEmpty(fieldName))
                            {
                                setFieldNames.Add(fieldName);
                            }
                            else
                            {
                                // Drops every character that is not a letter or digit, upper-cases
                                // ASCII ones and turns other letters or digits into '_'. For
                                // example, "Invoice" + "Due Date" becomes "INVOICEDUEDATE". The
                                // result is then given the set of names already used and the
                                // number 30.
                                fieldName = new String(Array.FindAll<Char>((document.TypeName + field.Name).ToCharArray(), (c => (Char.IsLetterOrDigit(c)))).Select(x => (x < 127) ? Char.ToUpper(x) : '_').ToArray<char>());
                                fieldName = Utilities.MakeUniqueName(fieldName, setFieldNames, 30);
                                setFieldNames.Add(fieldName);
                            }
                        }
                        else
                        {
                            // Same name generation as the empty-mapping case above, used when the
                            // map has no entry for this field.
                            fieldName = new String(Array.FindAll<Char>((document.TypeName + field.Name).ToCharArray(), (c => (Char.IsLetterOrDigit(c)))).Select(x => (x < 127) ? Char.ToUpper(x) : '_').ToArray<char>());
                            fieldName = Utilities.MakeUniqueName(fieldName, setFieldNames, 30);
                            setFieldNames.Add(fieldName);
                        }


                        // The name is upper-cased again, so a mapped name in lower case is stored
                        // in upper case.
                        md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                        {
                            Type = fieldType,
                            Name = fieldName.ToUpper(),
                            ItemElementName = itemChoiceType,
                            Item = oValue,
                            IsNull = false
                        });
                        fieldCntr++;
                    }
                }
                // Every segment of Location except the last becomes LEVEL1, LEVEL2 and so on. For
                // example, "A/B/C" gives LEVEL1=A and LEVEL2=B, and a Location without '/' adds no
                // level fields.
                var levels = document.Documents[0].Location.Split('/');
                for (int lvlCntr = 0; lvlCntr < levels.Length - 1; lvlCntr++)
                {
                    md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                    {
                        Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING,
                        Name = "LEVEL" + (lvlCntr + 1),
                        ItemElementName = ItemChoiceType.FIELDCONTENT,
                        Item = levels[lvlCntr],
                        IsNull = false
                    });
                }

                // Records the source document id so the exported item can be traced back.
                md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                {
                    Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING,
                    Name = "MIGRATIONID",
                    ItemElementName = ItemChoiceType.FIELDCONTENT,
                    Item = document.Documents[0].DocumentID.ToString(),
                    IsNull = false
                });

                md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                {
                    Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING,
                    Name = "DOCTYPE",
                    ItemElementName = ItemChoiceType.FIELDCONTENT,
                    Item = document.TypeName.ToUpper(),
                    IsNull = false
                });

                // The security policy name is passed as a one-keyword list.
                md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                {
                    Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.KEYWORDS,
                    Name = "SECURITYPROFILE",
                    ItemElementName = ItemChoiceType.KEYWORDSCONTENT,
                    Item = new IndexFieldKeywords() { Keyword = new List<string>(new string[] { document.Documents[0].SecurityPolicyName }) },
                    IsNull = false
                });

                // The document name serves as both the title and the DWDISPLAYNAME field.
                md.Title = document.Documents[0].Name;
                md.Fields.Add(new RalviVik.DocumentContentProcessing.DocumentPackage.IndexField()
                {
                    Type = RalviVik.DocumentContentProcessing.DocumentPackage.IndexFieldType.STRING,
                    Name = "DWDISPLAYNAME",
                    Item = document.Documents[0].Name,
                    ItemElementName = ItemChoiceType.FIELDCONTENT,
                    IsNull = false

                });

                if (!String.IsNullOrEmpty(document.Documents[0].Version))
                {
                    // Only a two-part version gets a numeric Version. "2.1" gives Major 2 and
                    // Minor 1, while "3" or "1.2.3" leave Version unset. Empty parts are dropped
                    // first, so "2..1" still counts as two parts. A non-numeric part makes
                    // int.Parse throw.
                    var verParts = document.Documents[0].Version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (verParts.Length == 2)
                    {
                        md.Version = new DocumentVersion()
                        {
                            Major = int.Parse(verParts[0]),
                            Minor = int.Parse(verParts[1])
                        };
                    }
                }

                // The service's file entries are copied into local objects. GetAnnotations may
                // overwrite their Dpi, and the same array is stored on the result.
                var docFileInfos = document.Documents[0].FileInfo.Select(x => new DocumentFileInfo()
                {
                    CaptureFileName = x.CaptureFileName,
                    Dpi = x.Dpi,
                    PageCount = x.PageCount,
                    RtfText = x.RtfText,
                    Path = x.Path
                }).ToArray();

                // Files are downloaded before annotations are gathered, because GetAnnotations
                // reads and may rewrite the downloaded JPEGs by index.
                var docFiles = GetDocumentFiles(doc, document.Documents[0].Version, outputFolder);


                return new FEXtoDWX.Document()
                {
                    DocumentMetaData = md,
                    DocumentFileInfos = docFileInfos,
                    DocumentFiles = docFiles,
                    VersionNumber = document.Documents[0].Version,
                    Annotations = GetAnnotations(doc, docFileInfos, docFiles),
                    IsCurrentVersion = document.Documents[0].Master,
                    Name = document.Documents[0].Name,
                    FortisConvertedToPDF = false
                };

            }
            catch (Exception ex)
            {
                _logger.Error("Error retrieving document data");
                throw;
            }
        }

        /// <summary>
        /// Returns the history in reverse order; for example, [v1, v2, v3] becomes [v3, v2, v1]. An
        /// empty history gives an empty array.
        /// </summary>
        private CheckInHistory[] GetVersions(CheckInHistory[] fullHistory)
        {
            List<CheckInHistory> versions = new List<CheckInHistory>();

            for (int i = fullHistory.Length - 1; i >= 0; i--)
            {
                versions.Add(fullHistory[i]);
            }
            return versions.ToArray();
        }

        /// <summary>
        /// Requests the native rendition of the version and downloads each file into its own new
        /// subfolder. It returns local paths in the same order as the rendition's file list, the
        /// order GetAnnotations relies on when pairing them with file infos.
        /// </summary>
        private string[] GetDocumentFiles(FexDoc doc, string strVersionNumber, string outputFolder)
        {
            OutputDocumentResponse outputResult = null;
            try
            {
                // The version text is appended with no separator. For example, "C:\out\" plus
                // "2.1" gives "C:\out\2.1", so the caller's folder needs a trailing separator to
                // get a subfolder.
                outputFolder += strVersionNumber;
                if (!Directory.Exists(outputFolder))
                {
                    Directory.CreateDirectory(outputFolder);
                }

                outputResult = docClient.OutputDocument(new OutputDocumentRequest()
                {
                    RequestedOutput = new OutputRequest()
                    {
                        Format = OutputFormat.Native
                    },
                    UserInfo = docUserInfo,
                    DatabaseID = new Guid(doc.DatabaseId),
                    VersionID = new Guid(doc.DocumentVersionId)
                });

                CheckResult(outputResult.ResultInfo);

                string[] downloadedFiles = new string[outputResult.OutputRendition.Files.Length];
                for (int i = 0; i < outputResult.OutputRendition.Files.Length; i++)
                {
                    var actualPath = "";
                    var fileToDownload = outputResult.OutputRendition.Files[i];
                    // Server-side backslashes are turned into '/' before the path is escaped into
                    // the download URL.
                    var pathToDownload = Path.Combine(outputResult.OutputRendition.DocumentPath, fileToDownload).Replace("\\", "/");
                    // EscapeDataString also encodes '/', so the whole server path becomes a single
                    // escaped URL segment after the fixed client path.
                    string url = serverUri.GetLeftPart(UriPartial.Authority) + "/norlanexclient/" + Uri.EscapeDataString(pathToDownload);

                    string fileNameToDownload = Path.GetFileName(pathToDownload);

                    using (WebClient myWebClient = new WebClient())
                    {
                        // A GUID folder per file keeps files with the same name from overwriting
                        // each other in one version folder.
                        actualPath = Path.Combine(outputFolder, Guid.NewGuid().ToString());
                        if (!Directory.Exists(actualPath)) //needed if multiple files are versioned
                        {
                            Directory.CreateDirectory(actualPath);
                        }
                        downloadedFiles[i] = System.IO.Path.Combine(actualPath, fileNameToDownload);
                        // Downloads synchronously. A failure throws, is logged, and is rethrown,
                        // which ends the export of this version.
                        myWebClient.DownloadFile(url, downloadedFiles[i]);
                    }
                }

                return downloadedFiles;

            }
            catch (Exception ex)
            {
                _logger.Error("Error retrieving document data files");
                throw;
            }
        }

        /// <summary>
        /// Fetches all page annotations for the version once. It then calls
        /// CreateAnnotationSections for each file with that file's DPI, page count and starting
        /// page, so the result holds one list per file, in file order.
        /// </summary>
        public List<List<NumberedAnnotation>> GetAnnotations(FexDoc doc, DocumentFileInfo[] docFileInfos, string[] documentFiles)
        {
            List<List<NumberedAnnotation>> retVal = new List<List<NumberedAnnotation>>();

            AnnotationsGetResponse getAnnotationsResult = null;

            try
            {
                // The version id is sent in the DocumentId slot of the request.
                getAnnotationsResult = docClient.AnnotationsGet(new AnnotationsGetRequest()
                {
                    UserInfo = docUserInfo,
                    DatabaseId = new Guid(doc.DatabaseId),
                    DocumentId = new Guid(doc.DocumentVersionId)
                });
                CheckResult(getAnnotationsResult.ResultInfo);

                int fileCntr = 0;
                int startPage = 0;
                foreach (var fileInfo in docFileInfos)
                {
                    // GIF files are always treated as 300 DPI for annotation placement, whatever
                    // the service reported.
                    if (Path.GetExtension(fileInfo.Path).ToLower() == ".gif")
                    {
                        fileInfo.Dpi = 300;
                    }
                    if (Path.GetExtension(fileInfo.Path).ToLower() == ".jpg" || Path.GetExtension(fileInfo.Path).ToLower() == ".jpeg")
                    {
                        // A JPEG reported at 96 DPI is re-saved with its resolution set to 96x96.
                        // The file is read fully into memory first, so the same path can be
                        // overwritten while the image is open.
                        if (fileInfo.Dpi == 96)
                        {
                            try
                            {
                                if (File.Exists(documentFiles[fileCntr]))
                                {
                                    using (MemoryStream mem = new MemoryStream(File.ReadAllBytes(documentFiles[fileCntr])))
                                    {
                                        using (Bitmap jpg = (Bitmap)System.Drawing.Image.FromStream(mem))
                                        {
                                            jpg.SetResolution(96, 96);
                                            jpg.Save(documentFiles[fileCntr], ImageFormat.Jpeg);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed rewrite is only logged, and annotations for that file
                                // are still built.
                                _logger.Error(ex, ex.Message);
                            }
                        }
                    }
                    retVal.Add(CreateAnnotationSections(getAnnotationsResult.PageAnnotations, fileInfo.Dpi, fileInfo.PageCount, startPage));
                    // Pages are numbered across files. For example, files with 3 and 2 pages start
                    // at pages 0 and 3.
                    startPage += fileInfo.PageCount;
                    fileCntr++;
                }

                return retVal;

            }
            catch (Exception ex)
            {
                _logger.Error("Error retrieving document annotations");
                throw;
            }
        }

        /// <summary>
        /// Skips points whose X and Y are both zero or negative, so (0,0) and (-1,-2) are dropped
        /// but (0,5) is kept. Each kept point is shifted by pointLocation and converted from pixels
        /// to twips at the given DPI.
        /// </summary>
        private List<AnnotationPoint> ConvertPointsCollection(PointFCollection inPoints, PointF pointLocation, int DPI)
        {
            List<AnnotationPoint> retVal = new List<AnnotationPoint>();

            foreach (PointF p in inPoints)
            {
                if (p.X <= 0 && p.Y <= 0)
                {
                    continue;
                }
                AnnotationPoint ap = new AnnotationPoint();
                ap.X = Utilities.ConvertPixelsToTwips(p.X + pointLocation.X, DPI);
                ap.Y = Utilities.ConvertPixelsToTwips(p.Y + pointLocation.Y, DPI);
                retVal.Add(ap);
            }

            return retVal;
        }

        /// <summary>
        /// Deserializes XMP annotation bytes with the library formatter. It returns null when the
        /// result is not AnnotationData, including when both attempts yield nothing.
        /// </summary>
        private AnnotationData GetAnnotationDataFromBytes(byte[] byteAnnotation)
        {
            XmpFormatter xmpFormatter = new XmpFormatter();
            object obj = null;

            using (MemoryStream memStreamAnnotation = new MemoryStream(byteAnnotation))
            {
                obj = xmpFormatter.Deserialize(memStreamAnnotation);
            }
            //work around for a bug with XMP deserializing
            if (obj == null)
            {
                // If the first pass yields null, the bytes are read as text, the older annotation
                // namespace names are rewritten to the current ones, and the rewritten text is
                // deserialized again.
                using (MemoryStream stream = new MemoryStream(byteAnnotation))
                {
                    string txt = null;
                    stream.Flush();
                    stream.Position = 0;
                    txt = new StreamReader(stream).ReadToEnd().Replace("NascorAnnotations.AnnotationClasses", "WTI.NorlaNex.Annotations.AnnotationClasses").Replace("NascorAnnotations", "WTI.NorlaNex.Annotations");
                    // The rewritten text is written back through a StreamWriter and rewound to the
                    // start before the second deserialization.
                    MemoryStream stream2 = new MemoryStream();
                    StreamWriter writer = new StreamWriter(stream2);
                    writer.Write(txt);
                    writer.Flush();
                    stream2.Position = 0;
                    obj = xmpFormatter.Deserialize(stream2);
                }

            }

            return obj as AnnotationData;
        }

        /// <summary>
        /// Writes an HTML list with one link per failed document, whose link text is the document
        /// id. An empty list instead deletes any existing summary file, so a stale list does not
        /// remain.
        /// </summary>
        public void WriteErrorSummary(string path, List<Tuple<FexFile, FexDoc, Document>> eventArgs)
        {
            path = System.IO.Path.Combine(path, "FailedDocumentsList.html");
            if (eventArgs.Count > 0)
            {
                StringBuilder builder = new StringBuilder(@"<!DOCTYPE html><html lang=""en""><head><meta charset=""utf-8""><title>NorlaNex Failed Documents List</title></head><body><ul>");

                for (int i = 0; i < eventArgs.Count; i++)
                {
                    FexFile file = eventArgs[i].Item1;
                    FexDoc doc = eventArgs[i].Item2;
                    Document document = eventArgs[i].Item3;
                    // The link is built as ServerName followed directly by "NorlaNexClient", so
                    // ServerName must end with '/'. The document name is URL-encoded; the type name
                    // used when no document exists is URL-decoded, then encoded again.
                    String strDocLink = String.Format("{0}NorlaNexClient?documentId={1}&originalDocumentId={2}&databaseId={3}&typeId={4}&documentName={5}", file.ServerName, doc.DocumentVersionId, doc.DocumentId, doc.DatabaseId, doc.DocTypeId, document == null ? WebUtility.UrlEncode(WebUtility.UrlDecode(doc.DocTypeName)) : WebUtility.UrlEncode(document.Name));
                    builder.Append("<li>");
                    builder.Append(@"<a href=""");
                    builder.Append(strDocLink);
                    builder.Append(@""">");
                    builder.Append(doc.DocumentId);
                    builder.Append("</a></li>");
                }

                builder.Append("</ul></body></html>");

                // Overwrites any earlier summary in the same folder.
                File.WriteAllText(path, builder.ToString());
            }
            else
            {
                try
                {
                    // Errors while deleting are ignored, so a locked or missing file does not stop
                    // the caller.
                    if (File.Exists(path))
                        File.Delete(path);
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Has an empty body, so calling it writes nothing.
        /// </summary>
        public void WriteConvertedToPDFSummary(string path, List<Tuple<FexFile, FexDoc, Document>> eventArgs)
        {
        }

    }
}
