namespace RalviVik.DocumentContentProcessing {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class CandidateInfo {
        
        private string typeField;
        
        private System.Collections.Generic.List<Candidate> candidatesField;
        
        [DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Candidates")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Candidate> Candidates {
            get {
                return this.candidatesField;
            }
            set {
                this.candidatesField = value;
            }
        }
    }
}
