namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class Words {
        private System.Collections.Generic.List<Word> wdField;
        
        [System.Xml.Serialization.XmlElementAttribute("Wd")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Word> Wd {
            get {
                return this.wdField;
            }
            set {
                this.wdField = value;
            }
        }
    }
}
