#pragma warning disable 1591

namespace FEXtoDWX.NorlaNex.DocumentService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BatchImportTaskRunRequest", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    public class BatchImportTaskRunRequest : RequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BatchImportInfo BatchImportInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BatchImportInfo BatchImportInfo {
            get {
                return this.BatchImportInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchImportInfoField, value) != true)) {
                    this.BatchImportInfoField = value;
                    this.RaisePropertyChanged("BatchImportInfo");
                }
            }
        }
    }
}

#pragma warning restore 1591
