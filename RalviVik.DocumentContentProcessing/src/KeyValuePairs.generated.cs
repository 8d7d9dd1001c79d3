namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public partial class KeyValuePairs {
        
        private System.Collections.Generic.List<KeyValuePair> entryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<KeyValuePair> Entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
    }
}
