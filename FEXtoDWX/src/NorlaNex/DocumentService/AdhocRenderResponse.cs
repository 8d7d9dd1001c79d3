#pragma warning disable 1591

namespace FEXtoDWX.NorlaNex.DocumentService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdhocRenderResponse", Namespace="http://schemas.datacontract.org/2004/07/DORLERIA.NorlaNex.DataContracts")]
    [System.SerializableAttribute()]
    public class AdhocRenderResponse : RespondBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RenditionInfo RenderInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RenditionInfo RenderInfo {
            get {
                return this.RenderInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.RenderInfoField, value) != true)) {
                    this.RenderInfoField = value;
                    this.RaisePropertyChanged("RenderInfo");
                }
            }
        }
    }
}
#pragma warning restore 1591
