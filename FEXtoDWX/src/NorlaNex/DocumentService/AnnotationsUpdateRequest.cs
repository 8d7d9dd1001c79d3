namespace FEXtoDWX.NorlaNex.DocumentService {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationsUpdateRequest", Namespace="http://schemas.datacontract.org/2004/07/DORLERIA.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AnnotationsUpdateRequest : DataGetRequest {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PageAnnotations[] PageAnnotationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PageAnnotations[] RedactionsField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PageAnnotations[] Redactions {
            get {
                return this.RedactionsField;
            }
            set {
                if ((object.ReferenceEquals(this.RedactionsField, value) != true)) {
                    this.RedactionsField = value;
                    this.RaisePropertyChanged("Redactions");
                }
            }
        }
    }
}
