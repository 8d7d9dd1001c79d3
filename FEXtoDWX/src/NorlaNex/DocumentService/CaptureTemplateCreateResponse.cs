namespace FEXtoDWX.NorlaNex.DocumentService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaptureTemplateCreateResponse", Namespace="http://schemas.datacontract.org/2004/07/WTI.NorlaNex.DataContracts")]
    public class CaptureTemplateCreateResponse : RespondBase {
      [System.Runtime.Serialization.OptionalField()]
      private CaptureTemplate TemplateDefinitionField;

      /// <remarks/>
      [System.Runtime.Serialization.DataMemberAttribute()]
      public CaptureTemplate TemplateDefinition {
          get {
              return this.TemplateDefinitionField;
          }
          set {
              if ((object.ReferenceEquals(this.TemplateDefinitionField, value) != true)) {
                  this.TemplateDefinitionField = value;
                  this.RaisePropertyChanged("TemplateDefinition");
              }
          }
      }
    }
}
