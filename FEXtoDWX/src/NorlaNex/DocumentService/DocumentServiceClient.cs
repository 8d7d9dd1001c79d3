namespace FEXtoDWX.NorlaNex.DocumentService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DocumentService.IDocumentService")]
    public interface IDocumentService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/AuthenticateUser", ReplyAction="http://tempuri.org/IDocumentService/AuthenticateUserResponse")]
        AuthenticateUserResponse AuthenticateUser(AuthenticateUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/LogoutUser", ReplyAction="http://tempuri.org/IDocumentService/LogoutUserResponse")]
        RespondBase LogoutUser(AuthenticateUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/DocumentGet", ReplyAction="http://tempuri.org/IDocumentService/DocumentGetResponse")]
        DocumentGetResponse DocumentGet(DocumentGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/DocumentGetEx", ReplyAction="http://tempuri.org/IDocumentService/DocumentGetExResponse")]
        DocumentGetResponse DocumentGetEx(DocumentGetExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/DocumentGetMasterVersionId", ReplyAction="http://tempuri.org/IDocumentService/DocumentGetMasterVersionIdResponse")]
        DocumentGetMasterVersionIdResponse DocumentGetMasterVersionId(DocumentGetMasterVersionIdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/DocumentGetVersionHistory", ReplyAction="http://tempuri.org/IDocumentService/DocumentGetVersionHistoryResponse")]
        DocumentGetVersionHistoryResponse DocumentGetVersionHistory(DocumentGetVersionHistoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/OutputDocument", ReplyAction="http://tempuri.org/IDocumentService/OutputDocumentResponse")]
        OutputDocumentResponse OutputDocument(OutputDocumentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentService/AnnotationsGet", ReplyAction="http://tempuri.org/IDocumentService/AnnotationsGetResponse")]
        AnnotationsGetResponse AnnotationsGet(AnnotationsGetRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentServiceClient : System.ServiceModel.ClientBase<IDocumentService>, IDocumentService {
        
        public DocumentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AuthenticateUserResponse AuthenticateUser(AuthenticateUserRequest request) {
            return base.Channel.AuthenticateUser(request);
        }
        
        public RespondBase LogoutUser(AuthenticateUserRequest request) {
            return base.Channel.LogoutUser(request);
        }
        
        public DocumentGetResponse DocumentGet(DocumentGetRequest request) {
            return base.Channel.DocumentGet(request);
        }
        
        public DocumentGetResponse DocumentGetEx(DocumentGetExRequest request) {
            return base.Channel.DocumentGetEx(request);
        }
        
        public DocumentGetMasterVersionIdResponse DocumentGetMasterVersionId(DocumentGetMasterVersionIdRequest request) {
            return base.Channel.DocumentGetMasterVersionId(request);
        }
        
        public DocumentGetVersionHistoryResponse DocumentGetVersionHistory(DocumentGetVersionHistoryRequest request) {
            return base.Channel.DocumentGetVersionHistory(request);
        }
        
        public OutputDocumentResponse OutputDocument(OutputDocumentRequest request) {
            return base.Channel.OutputDocument(request);
        }
        
        public AnnotationsGetResponse AnnotationsGet(AnnotationsGetRequest request) {
            return base.Channel.AnnotationsGet(request);
        }
    }
}
