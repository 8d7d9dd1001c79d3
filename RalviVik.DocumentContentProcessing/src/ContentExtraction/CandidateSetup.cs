using System;
using System.Collections.Generic;

namespace RalviVik.DocumentContentProcessing.ContentExtraction
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [DebuggerStepThrough()]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class CandidateSetup {
        
        private System.Collections.Generic.List<CandidateSetupElement> setupElementsField;
        
        [XmlElementAttribute("SetupElements")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CandidateSetupElement> SetupElements {
            get {
                return this.setupElementsField;
            }
            set {
                this.setupElementsField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class CandidateSetupElement {
        
        private CandidateType typeField;
        
        private ParsingType parseField;
        
        private int examineField;
        
        private string idField;
        
        private double languageDetectionTrustField;
        
        private double regionDetectionTrustField;
        
        public CandidateSetupElement() {
            this.languageDetectionTrustField = 0;
            this.regionDetectionTrustField = 0;
        }
        
        [DataMemberAttribute()]
        public CandidateType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public ParsingType Parse {
            get {
                return this.parseField;
            }
            set {
                this.parseField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Examine {
            get {
                return this.examineField;
            }
            set {
                this.examineField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(0d)]
        public double LanguageDetectionTrust {
            get {
                return this.languageDetectionTrustField;
            }
            set {
                this.languageDetectionTrustField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(0d)]
        public double RegionDetectionTrust {
            get {
                return this.regionDetectionTrustField;
            }
            set {
                this.regionDetectionTrustField = value;
            }
        }
    }
}
