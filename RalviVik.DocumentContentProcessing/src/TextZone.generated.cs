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
    public partial class TextZone : RectangleBase
    {
        private System.Collections.Generic.List<Line> lnField;
        
        private string langField;
        
        [System.Xml.Serialization.XmlElementAttribute("Ln")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Line> Ln {
            get {
                return this.lnField;
            }
            set {
                this.lnField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="language")]
        [DataMemberAttribute()]
        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            foreach (var l in this.Ln)
            {
                l.Accept(visitor);
            }
            visitor.Visit(this);
        }

    }
}
