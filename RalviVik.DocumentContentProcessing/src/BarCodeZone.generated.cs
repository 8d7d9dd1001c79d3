namespace RalviVik.DocumentContentProcessing {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class BarCodeZone : RectangleBase {
        
        private string valueField;
        
        private string barcodeTypeField;
        
        [DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string BarcodeType {
            get {
                return this.barcodeTypeField;
            }
            set {
                this.barcodeTypeField = value;
            }
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
