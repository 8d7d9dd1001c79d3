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
    public partial class SimplePageContent {
        
        private System.Collections.Generic.List<SimpleWord> wField;
        
        [System.Xml.Serialization.XmlElementAttribute("W")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<SimpleWord> W {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }
    }
}
