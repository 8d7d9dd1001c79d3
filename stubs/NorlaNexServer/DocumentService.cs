// Stand-in for the NorlaNex document server: answers the eight operations of the project's own
// IDocumentService from a data folder laid out as
//   <data>/<database id>/<version id>/document.xml    the version as DocumentResults
//                                                    (DataContractSerializer XML), one document
//   <data>/<database id>/<version id>/<file>          its native files, named in FileInfo
//   <data>/<database id>/<version id>/annotations/<page>[_<n>].xml
//                                                    one annotation each, page 1-based across
//                                                    the document
// A version with an empty Version belongs to a document without version history.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using FEXtoDWX.NorlaNex.DocumentService;

namespace NorlaNexServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DocumentService : IDocumentService
    {
        private readonly string dataFolder;
        private readonly HashSet<string> tokens = new HashSet<string>();

        public DocumentService(string dataFolder)
        {
            this.dataFolder = dataFolder;
        }

        public AuthenticateUserResponse AuthenticateUser(AuthenticateUserRequest request)
        {
            UserInfo user = request.UserInfo;
            // Any non-empty user name and password log in here, since nothing is checked against
            // stored accounts, unlike the real server, which authenticates the credentials.
            if (user == null || string.IsNullOrEmpty(user.UserName) || string.IsNullOrEmpty(user.Password))
            {
                return new AuthenticateUserResponse() { ResultInfo = Result("1", "Invalid user name or password.") };
            }
            string token = Guid.NewGuid().ToString();
            lock (tokens)
            {
                tokens.Add(token);
            }
            return new AuthenticateUserResponse()
            {
                ResultInfo = Result("0", ""),
                UserInfo = new UserInfo() { UserName = user.UserName, IPAddress = user.IPAddress, AuthenticationToken = token }
            };
        }

        public RespondBase LogoutUser(AuthenticateUserRequest request)
        {
            lock (tokens)
            {
                return new RespondBase() { ResultInfo = request.UserInfo != null && tokens.Remove(request.UserInfo.AuthenticationToken ?? "") ? Result("0", "") : NotLoggedIn() };
            }
        }

        public DocumentGetResponse DocumentGet(DocumentGetRequest request)
        {
            return GetDocument(request, false);
        }

        public DocumentGetResponse DocumentGetEx(DocumentGetExRequest request)
        {
            return GetDocument(request, true);
        }

        private DocumentGetResponse GetDocument(DocumentGetRequest request, bool withText)
        {
            if (!LoggedIn(request.UserInfo))
            {
                return new DocumentGetResponse() { ResultInfo = NotLoggedIn() };
            }
            DocumentResults document = Load(request.DatabaseID, request.VersionID);
            if (document == null)
            {
                return new DocumentGetResponse() { ResultInfo = Result("2", "Version " + request.VersionID + " not found.") };
            }
            if (!withText)
            {
                foreach (var file in document.Documents[0].FileInfo)
                {
                    file.RtfText = null;
                }
            }
            return new DocumentGetResponse() { ResultInfo = Result("0", ""), Document = document };
        }

        public DocumentGetMasterVersionIdResponse DocumentGetMasterVersionId(DocumentGetMasterVersionIdRequest request)
        {
            if (!LoggedIn(request.UserInfo))
            {
                return new DocumentGetMasterVersionIdResponse() { ResultInfo = NotLoggedIn() };
            }
            var master = Versions(request.DatabaseID, request.DocumentID).FirstOrDefault(x => x.Value.Master);
            if (master.Value == null)
            {
                return new DocumentGetMasterVersionIdResponse() { ResultInfo = Result("2", "Document " + request.DocumentID + " not found.") };
            }
            return new DocumentGetMasterVersionIdResponse() { ResultInfo = Result("0", ""), MasterVersionID = master.Key, Version = master.Value.Version };
        }

        public DocumentGetVersionHistoryResponse DocumentGetVersionHistory(DocumentGetVersionHistoryRequest request)
        {
            if (!LoggedIn(request.UserInfo))
            {
                return new DocumentGetVersionHistoryResponse() { ResultInfo = NotLoggedIn() };
            }
            // Newest first.
            var history = Versions(request.DatabaseID, request.DocumentID).Where(x => !string.IsNullOrEmpty(x.Value.Version))
                .OrderByDescending(x => Version.Parse(x.Value.Version)).Select(x => new CheckInHistory() { _versionID = x.Key }).ToArray();
            if (history.Length == 0)
            {
                return new DocumentGetVersionHistoryResponse() { ResultInfo = Result("3", "Document " + request.DocumentID + " has no version history.") };
            }
            return new DocumentGetVersionHistoryResponse() { ResultInfo = Result("0", ""), VersionHistory = history };
        }

        public OutputDocumentResponse OutputDocument(OutputDocumentRequest request)
        {
            if (!LoggedIn(request.UserInfo))
            {
                return new OutputDocumentResponse() { ResultInfo = NotLoggedIn() };
            }
            DocumentResults document = Load(request.DatabaseID, request.VersionID);
            if (document == null || request.RequestedOutput == null || request.RequestedOutput.Format != OutputFormat.Native)
            {
                return new OutputDocumentResponse() { ResultInfo = Result("2", "No such output of version " + request.VersionID + ".") };
            }
            return new OutputDocumentResponse()
            {
                ResultInfo = Result("0", ""),
                OutputRendition = new RenditionInfo()
                {
                    DocumentPath = request.DatabaseID + "/" + request.VersionID,
                    Files = document.Documents[0].FileInfo.Select(x => x.Path).ToArray()
                }
            };
        }

        public AnnotationsGetResponse AnnotationsGet(AnnotationsGetRequest request)
        {
            if (!LoggedIn(request.UserInfo))
            {
                return new AnnotationsGetResponse() { ResultInfo = NotLoggedIn() };
            }
            string folder = Path.Combine(dataFolder, request.DatabaseId.ToString(), request.DocumentId.ToString());
            if (!Directory.Exists(folder))
            {
                return new AnnotationsGetResponse() { ResultInfo = Result("2", "Version " + request.DocumentId + " not found.") };
            }
            string annotations = Path.Combine(folder, "annotations");
            return new AnnotationsGetResponse()
            {
                ResultInfo = Result("0", ""),
                PageAnnotations = (Directory.Exists(annotations) ? Directory.GetFiles(annotations, "*.xml") : new string[0]).OrderBy(x => x).Select(x => new PageAnnotations()
                {
                    PageNumber = int.Parse(Path.GetFileNameWithoutExtension(x).Split('_')[0]),
                    AnnotationData = File.ReadAllBytes(x)
                }).ToArray()
            };
        }

        private DocumentResults Load(Guid databaseId, Guid versionId)
        {
            string file = Path.Combine(dataFolder, databaseId.ToString(), versionId.ToString(), "document.xml");
            if (!File.Exists(file))
            {
                return null;
            }
            using (Stream stream = File.OpenRead(file))
            {
                return (DocumentResults)new DataContractSerializer(typeof(DocumentResults)).ReadObject(stream);
            }
        }

        /// <summary>
        /// Every version of a document, by version id.
        /// </summary>
        private IEnumerable<KeyValuePair<Guid, DocumentData>> Versions(Guid databaseId, Guid documentId)
        {
            string database = Path.Combine(dataFolder, databaseId.ToString());
            foreach (string folder in Directory.Exists(database) ? Directory.GetDirectories(database) : new string[0])
            {
                Guid versionId = new Guid(Path.GetFileName(folder));
                DocumentData data = Load(databaseId, versionId).Documents[0];
                if (data.DocumentID == documentId)
                {
                    yield return new KeyValuePair<Guid, DocumentData>(versionId, data);
                }
            }
        }

        private bool LoggedIn(UserInfo user)
        {
            lock (tokens)
            {
                return user != null && user.AuthenticationToken != null && tokens.Contains(user.AuthenticationToken);
            }
        }

        private static ResultInfo Result(string code, string message)
        {
            return new ResultInfo() { ResultCode = code, ResultMessage = message };
        }

        private static ResultInfo NotLoggedIn()
        {
            return Result("4", "Not logged in.");
        }
    }
}
