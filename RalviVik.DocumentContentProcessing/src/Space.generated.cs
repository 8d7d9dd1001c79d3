namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class Space : IWordOrSpace
    {
        
        private int wField;
        
        public Space() {
            this.wField = 0;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [DataMemberAttribute()]
        public int W {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }

        public bool  IsSpace
        {
            get { return true; }
        }

        public override string ToString()
        {
            return " ";
        }


    }
}
