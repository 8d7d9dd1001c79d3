namespace FEXtoDWX.NorlaNex.DocumentService {
    
    /// <summary>
    /// The base of every request and response: extension data and property change notification.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestRespondBase", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class RequestRespondBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    /// The base of every request: the user's authentication information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestBase", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class RequestBase : RequestRespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UserInfo UserInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserInfo UserInfo {
            get {
                return this.UserInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.UserInfoField, value) != true)) {
                    this.UserInfoField = value;
                    this.RaisePropertyChanged("UserInfo");
                }
            }
        }
    }
    
    /// <summary>
    /// The base of the requests for data of one document in one database.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataGetRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DataGetRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DatabaseIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DocumentIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DatabaseId {
            get {
                return this.DatabaseIdField;
            }
            set {
                if ((this.DatabaseIdField.Equals(value) != true)) {
                    this.DatabaseIdField = value;
                    this.RaisePropertyChanged("DatabaseId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DocumentId {
            get {
                return this.DocumentIdField;
            }
            set {
                if ((this.DocumentIdField.Equals(value) != true)) {
                    this.DocumentIdField = value;
                    this.RaisePropertyChanged("DocumentId");
                }
            }
        }
    }
    
    /// <summary>
    /// A login or logout request.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateUserRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AuthenticateUserRequest : RequestBase {
    }
    
    /// <summary>
    /// Requests one document version without its full text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DatabaseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VersionIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DatabaseID {
            get {
                return this.DatabaseIDField;
            }
            set {
                if ((this.DatabaseIDField.Equals(value) != true)) {
                    this.DatabaseIDField = value;
                    this.RaisePropertyChanged("DatabaseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VersionID {
            get {
                return this.VersionIDField;
            }
            set {
                if ((this.VersionIDField.Equals(value) != true)) {
                    this.VersionIDField = value;
                    this.RaisePropertyChanged("VersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// Requests one document version with its full text.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetExRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetExRequest : DocumentGetRequest {
    }
    
    /// <summary>
    /// Requests the ID of a document's master version.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetMasterVersionIdRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetMasterVersionIdRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DatabaseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DocumentIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DatabaseID {
            get {
                return this.DatabaseIDField;
            }
            set {
                if ((this.DatabaseIDField.Equals(value) != true)) {
                    this.DatabaseIDField = value;
                    this.RaisePropertyChanged("DatabaseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DocumentID {
            get {
                return this.DocumentIDField;
            }
            set {
                if ((this.DocumentIDField.Equals(value) != true)) {
                    this.DocumentIDField = value;
                    this.RaisePropertyChanged("DocumentID");
                }
            }
        }
    }
    
    /// <summary>
    /// Requests the version history of a document.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetVersionHistoryRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetVersionHistoryRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DatabaseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DocumentIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DatabaseID {
            get {
                return this.DatabaseIDField;
            }
            set {
                if ((this.DatabaseIDField.Equals(value) != true)) {
                    this.DatabaseIDField = value;
                    this.RaisePropertyChanged("DatabaseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DocumentID {
            get {
                return this.DocumentIDField;
            }
            set {
                if ((this.DocumentIDField.Equals(value) != true)) {
                    this.DocumentIDField = value;
                    this.RaisePropertyChanged("DocumentID");
                }
            }
        }
    }
    
    /// <summary>
    /// Requests the files of one document version in the requested output format.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputDocumentRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class OutputDocumentRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OutputRequest RequestedOutputField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DatabaseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VersionIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputRequest RequestedOutput {
            get {
                return this.RequestedOutputField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestedOutputField, value) != true)) {
                    this.RequestedOutputField = value;
                    this.RaisePropertyChanged("RequestedOutput");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DatabaseID {
            get {
                return this.DatabaseIDField;
            }
            set {
                if ((this.DatabaseIDField.Equals(value) != true)) {
                    this.DatabaseIDField = value;
                    this.RaisePropertyChanged("DatabaseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VersionID {
            get {
                return this.VersionIDField;
            }
            set {
                if ((this.VersionIDField.Equals(value) != true)) {
                    this.VersionIDField = value;
                    this.RaisePropertyChanged("VersionID");
                }
            }
        }
    }
    
    /// <summary>
    /// Requests the annotations of one document version; DocumentId holds the version ID.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationsGetRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AnnotationsGetRequest : DataGetRequest {
    }
    
    /// <summary>
    /// A login response: the authenticated user's information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticateUserResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AuthenticateUserResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UserInfo UserInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserInfo UserInfo {
            get {
                return this.UserInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.UserInfoField, value) != true)) {
                    this.UserInfoField = value;
                    this.RaisePropertyChanged("UserInfo");
                }
            }
        }
    }
    
    /// <summary>
    /// A document version with its type's fields.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentGetResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentGetResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DocumentResults DocumentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentResults Document {
            get {
                return this.DocumentField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentField, value) != true)) {
                    this.DocumentField = value;
                    this.RaisePropertyChanged("Document");
                }
            }
        }
    }
    
    /// <summary>
    /// The files of a document version in the requested output format.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputDocumentResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class OutputDocumentResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RenditionInfo OutputRenditionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RenditionInfo OutputRendition {
            get {
                return this.OutputRenditionField;
            }
            set {
                if ((object.ReferenceEquals(this.OutputRenditionField, value) != true)) {
                    this.OutputRenditionField = value;
                    this.RaisePropertyChanged("OutputRendition");
                }
            }
        }
    }
    
    /// <summary>
    /// The annotations of a document version, page by page.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationsGetResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AnnotationsGetResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PageAnnotations[] PageAnnotationsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PageAnnotations[] PageAnnotations {
            get {
                return this.PageAnnotationsField;
            }
            set {
                if ((object.ReferenceEquals(this.PageAnnotationsField, value) != true)) {
                    this.PageAnnotationsField = value;
                    this.RaisePropertyChanged("PageAnnotations");
                }
            }
        }
    }
    
    /// <summary>
    /// The result of a call: "0" for success, otherwise a code and its message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultInfo", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class ResultInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultMessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultCodeField, value) != true)) {
                    this.ResultCodeField = value;
                    this.RaisePropertyChanged("ResultCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultMessage {
            get {
                return this.ResultMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultMessageField, value) != true)) {
                    this.ResultMessageField = value;
                    this.RaisePropertyChanged("ResultMessage");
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
    /// One version in a document's history.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckInHistory", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class CheckInHistory : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid _versionIDField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _versionID {
            get {
                return this._versionIDField;
            }
            set {
                if ((this._versionIDField.Equals(value) != true)) {
                    this._versionIDField = value;
                    this.RaisePropertyChanged("_versionID");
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
    /// The annotation data of one page; PageNumber is 1-based across the whole document.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PageAnnotations", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class PageAnnotations : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] AnnotationDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageNumber {
            get {
                return this.PageNumberField;
            }
            set {
                if ((this.PageNumberField.Equals(value) != true)) {
                    this.PageNumberField = value;
                    this.RaisePropertyChanged("PageNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] AnnotationData {
            get {
                return this.AnnotationDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnotationDataField, value) != true)) {
                    this.AnnotationDataField = value;
                    this.RaisePropertyChanged("AnnotationData");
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
    /// The files of a rendition, relative to DocumentPath.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RenditionInfo", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class RenditionInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] FilesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentPath {
            get {
                return this.DocumentPathField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentPathField, value) != true)) {
                    this.DocumentPathField = value;
                    this.RaisePropertyChanged("DocumentPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Files {
            get {
                return this.FilesField;
            }
            set {
                if ((object.ReferenceEquals(this.FilesField, value) != true)) {
                    this.FilesField = value;
                    this.RaisePropertyChanged("Files");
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
    /// The requested output.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class OutputRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OutputFormat FormatField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputFormat Format {
            get {
                return this.FormatField;
            }
            set {
                if ((this.FormatField.Equals(value) != true)) {
                    this.FormatField = value;
                    this.RaisePropertyChanged("Format");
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
    /// A document type's fields and the data of its documents.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentResults", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentResults : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FieldDefinition[] FieldsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DocumentData[] DocumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FieldDefinition[] Fields {
            get {
                return this.FieldsField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldsField, value) != true)) {
                    this.FieldsField = value;
                    this.RaisePropertyChanged("Fields");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DocumentData[] Documents {
            get {
                return this.DocumentsField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentsField, value) != true)) {
                    this.DocumentsField = value;
                    this.RaisePropertyChanged("Documents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeNameField, value) != true)) {
                    this.TypeNameField = value;
                    this.RaisePropertyChanged("TypeName");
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
    /// The definition of one field of a document type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FieldDefinition", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class FieldDefinition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataType {
            get {
                return this.DataTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DataTypeField, value) != true)) {
                    this.DataTypeField = value;
                    this.RaisePropertyChanged("DataType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Size {
            get {
                return this.SizeField;
            }
            set {
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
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
    /// The data of one document version: field values in field order, folder location and files.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentData", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class DocumentData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MasterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] FieldDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DocumentIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecurityPolicyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FEXtoDWX.DocumentFileInfo[] FileInfoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Master {
            get {
                return this.MasterField;
            }
            set {
                if ((this.MasterField.Equals(value) != true)) {
                    this.MasterField = value;
                    this.RaisePropertyChanged("Master");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FieldData {
            get {
                return this.FieldDataField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldDataField, value) != true)) {
                    this.FieldDataField = value;
                    this.RaisePropertyChanged("FieldData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DocumentID {
            get {
                return this.DocumentIDField;
            }
            set {
                if ((this.DocumentIDField.Equals(value) != true)) {
                    this.DocumentIDField = value;
                    this.RaisePropertyChanged("DocumentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityPolicyName {
            get {
                return this.SecurityPolicyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurityPolicyNameField, value) != true)) {
                    this.SecurityPolicyNameField = value;
                    this.RaisePropertyChanged("SecurityPolicyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FEXtoDWX.DocumentFileInfo[] FileInfo {
            get {
                return this.FileInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.FileInfoField, value) != true)) {
                    this.FileInfoField = value;
                    this.RaisePropertyChanged("FileInfo");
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CaptureTemplate", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")] public class CaptureTemplate { }
    [System.Runtime.Serialization.DataContractAttribute(Name="BatchImportInfo", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")] public class BatchImportInfo { }
    [System.Runtime.Serialization.DataContractAttribute(Name="RelatedDocument", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")] public class RelatedDocument { }
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckedOutData", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")] public class CheckedOutData { }
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseLookupRecord", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")] public class DatabaseLookupRecord { }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputFormat", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    public enum OutputFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Native = 0,
    }
}
