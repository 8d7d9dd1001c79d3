namespace FEXtoDWX.NorlaNex.DocumentService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// A class that holds NorlaNex user authentication information for authorized users.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfo", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class UserInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthenticationTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A string that contains the authentication token.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthenticationToken {
            get {
                return this.AuthenticationTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthenticationTokenField, value) != true)) {
                    this.AuthenticationTokenField = value;
                    this.RaisePropertyChanged("AuthenticationToken");
                }
            }
        }
        
        /// <summary>
        /// An int that specifies the authentication token expiration time.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                if ((this.ExpirationField.Equals(value) != true)) {
                    this.ExpirationField = value;
                    this.RaisePropertyChanged("Expiration");
                }
            }
        }
        
        /// <summary>
        /// A string that contains the IP address from which the user is connected.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                    this.RaisePropertyChanged("IPAddress");
                }
            }
        }
        
        /// <summary>
        /// A string that contains the password.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        /// <summary>
        /// A string that contains the product ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductID {
            get {
                return this.ProductIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductIDField, value) != true)) {
                    this.ProductIDField = value;
                    this.RaisePropertyChanged("ProductID");
                }
            }
        }
        
        /// <summary>
        /// A string that contains the ID of the user's session.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIDField, value) != true)) {
                    this.SessionIDField = value;
                    this.RaisePropertyChanged("SessionID");
                }
            }
        }
        
        /// <summary>
        /// A system-generated ID used to uniquely identify and track the user.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// A string that contains the user name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Defines the server response.  This object is comprised of the <see cref="ResultCode"/>,
    /// <see cref="ResultMessage"/>, and <see cref="ResultData"/> elements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RespondBase", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentCheckOutResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentUndoCheckOutResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentCheckInResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetVersionHistoryResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetRelatedDocsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentSetMasterVersionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetWorkingVersionIdResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetMasterVersionIdResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetUsersCheckedOutDocumentsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseLookupValuesGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseIdFromFriendlyNameResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryIdFromFriendlyNameResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessGetQueriesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessRuleRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessRunAllResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SharePointDocumentGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FederatedSearchResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskGetListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BatchImportTaskRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RenderRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnnotationsInfoGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetPropertiesRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnnotationsGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RenderPagesRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FBSPWebPartRenderPagesRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataGetRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RenderPagesAndDataGetRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangePasswordResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentChangeTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentInsertPageResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentReplacePageResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentReplacePageByIDResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentReplaceDocumentResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentExtractAttachmentsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentDeletePageResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImageEnhanceDocumentPageResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentReorderPagesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentMergeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessGetListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProcessGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentFullPageOCRResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentDuplicateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentBurstResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentCopyResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderCopyResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderMoveResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentMoveResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateGetListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateGetByTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaptureTemplateRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryRunByTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FederatedQueryRunByTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FederatedQueryCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FederatedQueryUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SimpleQueryRunByTypeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PickListGetListWithDataRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InboxesGetListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypesListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryGetTypesAndPromptsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetFolderOrInboxTypesListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetSharePointFolderTypesListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryGetTypesListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentPurgeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabasePurgeDocumentsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentFullTextIndexResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentOCRZoneResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentUpdateAllResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentPropertiesUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypesGetDefinitionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypesPicklistGetDefinitionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypesGetDefinitionByDBResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseGetListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SharePointTypesListGetRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SharePointToNorlaNexMappingGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NorlaNexToSharePointMappingGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetSharePointFolderListByTypeRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetFolderOrInboxListByTypeRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TestDocumentExistsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FederatedQueryGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PickListValidateDataRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderPurgeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OutputDocumentResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EmailDocumentResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RedactDocumentResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SystemRoleGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseRoleGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseRoleUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseRoleCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SystemRoleUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SystemRoleCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FARoleDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecurityPoliciesGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SimpleQuerySaveResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImportResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UploadResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ImportDataAndDocsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnnotationsUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RotateDocumentPageResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserPreferencesSetRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypesGetListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SimpleQueryRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryCreateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryUpdateResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AuthenticateUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryDeleteResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryPurgeResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryCopyResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryMoveResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TypeGetInfoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserFeatureAccessGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserObjectGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SystemFARolesGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DatabaseFARolesGetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FolderGetListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DocumentGetListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PickListItemGetListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FieldsGetListRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryPromptsGetRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryRunResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QueryExportResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AdhocRenderResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SharePointImportDocumentRespond))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserPreferencesGetRespond))]
    [System.SerializableAttribute()]
    public class RespondBase : RequestRespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultInfo ResultInfoField;
        
        /// <summary>
        /// A ResultInfo object containing the result code, message, and data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResultInfo ResultInfo {
            get {
                return this.ResultInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultInfoField, value) != true)) {
                    this.ResultInfoField = value;
                    this.RaisePropertyChanged("ResultInfo");
                }
            }
        }
    }
    
    /// <summary>
    /// A file check-out response object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentCheckOutResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentCheckOutResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WorkingVersionIDField;
        
        /// <summary>
        /// A GUID containing the working version ID assigned to the document.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WorkingVersionID {
            get {
                return this.WorkingVersionIDField;
            }
            set {
                if ((this.WorkingVersionIDField.Equals(value) != true)) {
                    this.WorkingVersionIDField = value;
                    this.RaisePropertyChanged("WorkingVersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// A file check-out undo response object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentUndoCheckOutResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentUndoCheckOutResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid OriginalVersionIDField;
        
        /// <summary>
        /// The original version ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OriginalVersionID {
            get {
                return this.OriginalVersionIDField;
            }
            set {
                if ((this.OriginalVersionIDField.Equals(value) != true)) {
                    this.OriginalVersionIDField = value;
                    this.RaisePropertyChanged("OriginalVersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// A file check-in response object.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentCheckInResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentCheckInResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MasterVersionIDField;
        
        /// <summary>
        /// A GUID containing the master version ID assigned to the document.
        /// 
        /// Valid Values: Any GUID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MasterVersionID {
            get {
                return this.MasterVersionIDField;
            }
            set {
                if ((this.MasterVersionIDField.Equals(value) != true)) {
                    this.MasterVersionIDField = value;
                    this.RaisePropertyChanged("MasterVersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// Contains document versioning information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetVersionHistoryResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetVersionHistoryResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CheckInHistory[] VersionHistoryField;
        
        /// <summary>
        /// An array of check-in history objects containing version history information.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CheckInHistory[] VersionHistory {
            get {
                return this.VersionHistoryField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionHistoryField, value) != true)) {
                    this.VersionHistoryField = value;
                    this.RaisePropertyChanged("VersionHistory");
                }
            }
        }
    }
    
    /// <summary>
    /// Contains related document versioning information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetRelatedDocsResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetRelatedDocsResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RelatedDocument[] RelatedDocumentsField;
        
        /// <summary>
        /// Lists related documents.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelatedDocument[] RelatedDocuments {
            get {
                return this.RelatedDocumentsField;
            }
            set {
                if ((object.ReferenceEquals(this.RelatedDocumentsField, value) != true)) {
                    this.RelatedDocumentsField = value;
                    this.RaisePropertyChanged("RelatedDocuments");
                }
            }
        }
    }
    
    /// <summary>
    /// Set a document version as the master version.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentSetMasterVersionResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentSetMasterVersionResponse : RespondBase {
    }
    
    /// <summary>
    /// Request the ID of a document's working version if there is one.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetWorkingVersionIdResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetWorkingVersionIdResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WorkingVersionIDField;
        
        /// <summary>
        /// A GUID containing the specified working version ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WorkingVersionID {
            get {
                return this.WorkingVersionIDField;
            }
            set {
                if ((this.WorkingVersionIDField.Equals(value) != true)) {
                    this.WorkingVersionIDField = value;
                    this.RaisePropertyChanged("WorkingVersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// Request the ID of a document's master version.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetMasterVersionIdResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetMasterVersionIdResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MajorVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MasterVersionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MinorVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
        /// <summary>
        /// An int indicating the master major version.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MajorVersion {
            get {
                return this.MajorVersionField;
            }
            set {
                if ((this.MajorVersionField.Equals(value) != true)) {
                    this.MajorVersionField = value;
                    this.RaisePropertyChanged("MajorVersion");
                }
            }
        }
        
        /// <summary>
        /// A GUID representing the specified master document version ID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MasterVersionID {
            get {
                return this.MasterVersionIDField;
            }
            set {
                if ((this.MasterVersionIDField.Equals(value) != true)) {
                    this.MasterVersionIDField = value;
                    this.RaisePropertyChanged("MasterVersionID");
                }
            }
        }
        
        /// <summary>
        /// An int indicating the master minor version
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinorVersion {
            get {
                return this.MinorVersionField;
            }
            set {
                if ((this.MinorVersionField.Equals(value) != true)) {
                    this.MinorVersionField = value;
                    this.RaisePropertyChanged("MinorVersion");
                }
            }
        }
        
        /// <summary>
        /// A string that identifies the version number for the master document.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
    }
    
    /// <summary>
    /// An array of checked out document data objects.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetUsersCheckedOutDocumentsResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetUsersCheckedOutDocumentsResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CheckedOutData[] CheckedOutDocumentsField;
        
        /// <summary>
        /// An array of checked out document data objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CheckedOutData[] CheckedOutDocuments {
            get {
                return this.CheckedOutDocumentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckedOutDocumentsField, value) != true)) {
                    this.CheckedOutDocumentsField = value;
                    this.RaisePropertyChanged("CheckedOutDocuments");
                }
            }
        }
    }
    
    /// <summary>
    /// An array of DWDatabaseLookupRecordValue data.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseLookupValuesGetResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DatabaseLookupValuesGetResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DatabaseLookupRecord[] RecordsField;
        
        /// <summary>
        /// An array of DWDatabaseLookupRecordValue data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DatabaseLookupRecord[] Records {
            get {
                return this.RecordsField;
            }
            set {
                if ((object.ReferenceEquals(this.RecordsField, value) != true)) {
                    this.RecordsField = value;
                    this.RaisePropertyChanged("Records");
                }
            }
        }
    }
}
