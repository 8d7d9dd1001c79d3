namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System;
    using RalviVik.DocumentContentProcessing.ContentExtraction;
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public partial class Candidate : IEqualityComparer<Candidate>, IEquatable<Candidate>
    {
        
        private string typeField;
        
        private string originalValueField;
        
        private string foundValueField;
        
        private int lField;
        
        private int tField;
        
        private int wField;
        
        private int hField;
        
        private int lineField;
        
        private int indexField;
        
        private int lengthField;
        
        private object itemField;
        
        private System.Collections.Generic.List<string> foundWithLanguagesField;
        
        private System.Collections.Generic.List<string> correctLanguageToField;
        
        private System.Collections.Generic.List<string> impliesCulturesField;
        
        [DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string OriginalValue {
            get {
                return this.originalValueField;
            }
            set {
                this.originalValueField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FoundValue {
            get {
                return this.foundValueField;
            }
            set {
                this.foundValueField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int T {
            get {
                return this.tField;
            }
            set {
                this.tField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int W {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Line {
            get {
                return this.lineField;
            }
            set {
                this.lineField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Date", typeof(System.DateTime), DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("Decimal", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(string))]
        [DataMemberAttribute()]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FoundWithLanguages")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<string> FoundWithLanguages {
            get {
                return this.foundWithLanguagesField;
            }
            set {
                this.foundWithLanguagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CorrectLanguageTo")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<string> CorrectLanguageTo {
            get {
                return this.correctLanguageToField;
            }
            set {
                this.correctLanguageToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ImpliesCultures")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<string> ImpliesCultures {
            get {
                return this.impliesCulturesField;
            }
            set {
                this.impliesCulturesField = value;
            }
        }
    }
}
