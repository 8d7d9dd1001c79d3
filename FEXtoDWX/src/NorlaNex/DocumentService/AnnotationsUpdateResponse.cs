namespace FEXtoDWX.NorlaNex.DocumentService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationsUpdateResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public partial class AnnotationsUpdateResponse : FEXtoDWX.NorlaNex.DocumentService.RespondBase {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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
}
