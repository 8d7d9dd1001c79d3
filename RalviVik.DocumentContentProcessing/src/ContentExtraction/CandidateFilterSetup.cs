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
    [XmlRootAttribute("CandidateRuleSet", Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class CandidateFieldRules {
        
        private System.Collections.Generic.List<CandidateFilters> candidateFiltersField;
        
        [XmlElementAttribute("CandidateFilters")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CandidateFilters> CandidateFilters {
            get {
                return this.candidateFiltersField;
            }
            set {
                this.candidateFiltersField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class CandidateFilters {
        
        private System.Collections.Generic.List<CandidateFilter> filterField;
        
        private string typeField;
        
        [XmlElementAttribute("Filter")]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<CandidateFilter> Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [DebuggerStepThrough()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=true)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class CandidateFilter {
        
        private string typeField;
        
        private string useWithLanguageField;
        
        private string implyCulturesField;
        
        private bool applyOnCompressedContentField;
        
        private bool caseSensitiveField;
        
        private bool exactMatchField;
        
        private bool surroundWithBoundariesField;
        
        private bool useFiniteAutomatonField;
        
        private bool usePatternMatchingAutomatonField;
        
        private string patternField;
        
        public CandidateFilter() {
            this.useWithLanguageField = "allLang";
            this.implyCulturesField = "None";
            this.applyOnCompressedContentField = false;
            this.caseSensitiveField = false;
            this.exactMatchField = false;
            this.surroundWithBoundariesField = false;
            this.useFiniteAutomatonField = false;
            this.usePatternMatchingAutomatonField = false;
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute("allLang")]
        public string UseWithLanguage {
            get {
                return this.useWithLanguageField;
            }
            set {
                this.useWithLanguageField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute("None")]
        public string ImplyCultures {
            get {
                return this.implyCulturesField;
            }
            set {
                this.implyCulturesField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool ApplyOnCompressedContent {
            get {
                return this.applyOnCompressedContentField;
            }
            set {
                this.applyOnCompressedContentField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool CaseSensitive {
            get {
                return this.caseSensitiveField;
            }
            set {
                this.caseSensitiveField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool ExactMatch {
            get {
                return this.exactMatchField;
            }
            set {
                this.exactMatchField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool SurroundWithBoundaries {
            get {
                return this.surroundWithBoundariesField;
            }
            set {
                this.surroundWithBoundariesField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool UseFiniteAutomaton {
            get {
                return this.useFiniteAutomatonField;
            }
            set {
                this.useFiniteAutomatonField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        [DefaultValueAttribute(false)]
        public bool UsePatternMatchingAutomaton {
            get {
                return this.usePatternMatchingAutomatonField;
            }
            set {
                this.usePatternMatchingAutomatonField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public string Pattern {
            get {
                return this.patternField;
            }
            set {
                this.patternField = value;
            }
        }
    }
}
