namespace RalviVik.DocumentContentProcessing {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [KnownType(typeof(Word))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Word))]
    public partial class SimpleWord : IDocumentContentRectangleBase, IWordOrSpace
    {
        
        private int lField;
        
        private int tField;
        
        private int wField;
        
        private int hField;
        
        private string valueField;
        

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int T {
            get {
                return this.tField;
            }
            set {
                this.tField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int W {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        [DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        #region IWordOrSpace Members

        public bool IsSpace
        {
            get {
                if (string.IsNullOrEmpty(this.Value) && wField > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        public override string ToString()
        {
            return Value;
        }

        public virtual void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            visitor.Visit(this);
        }

    }
}
