namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [KnownType(typeof(Word))]
    [KnownType(typeof(Space))]
    public partial class Line : RectangleBase, IDocumentContentRectangleBase
    {
        private System.Collections.Generic.List<object> itemsField;
        
        private bool boldField;

        private bool boldFieldSpecified;

        private int fontSizeField;

        private bool fontSizeFieldSpecified;

        private int baseLineField;

        private bool baseLineFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Sp", typeof(Space))]
        [System.Xml.Serialization.XmlElementAttribute("Wd", typeof(Word))]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public bool bold {
            get {
                return this.boldField;
            }
            set {
                this.boldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool boldSpecified {
            get {
                return this.boldFieldSpecified;
            }
            set {
                this.boldFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int fontSize {
            get {
                return this.fontSizeField;
            }
            set {
                this.fontSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool fontSizeSpecified {
            get {
                return this.fontSizeFieldSpecified;
            }
            set {
                this.fontSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int BaseLine {
            get {
                return this.baseLineField;
            }
            set {
                this.baseLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        public bool BaseLineSpecified {
            get {
                return this.baseLineFieldSpecified;
            }
            set {
                this.baseLineFieldSpecified = value;
            }
        }

        public IEnumerable<Word> Words()
        {
            return this.Items.OfType<Word>();
        }

        public Word GetContentOfTextItemSequence()
        {
            return
                Items
                .Select(item => TextItemAndLine.Create(item as IWordOrSpace, null))
                .GetContentOfTextItemSequence();
        }

        public override string ToString()
        {
            return
                Words()
                .Select(w=>TextItemAndLine.Create(w, this))
                .GetContentOfTextItemSequence().Value;   
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            foreach (var item in Items){
                if (item is Word)
                {
                    (item as Word).Accept(visitor);
                }
            }
            visitor.Visit(this);
        }
    }
}
