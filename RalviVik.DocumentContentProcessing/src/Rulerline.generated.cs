namespace RalviVik.DocumentContentProcessing {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class Rulerline : RectangleBase {
        
        private int lineWidthField;
        
        private LineStyle styleField;
        
        public Rulerline() {
            this.lineWidthField = 0;
            this.styleField = LineStyle.none;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [DataMemberAttribute()]
        public int lineWidth {
            get {
                return this.lineWidthField;
            }
            set {
                this.lineWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LineStyle.none)]
        [DataMemberAttribute()]
        public LineStyle style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
