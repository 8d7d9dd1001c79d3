namespace RalviVik.DocumentContentProcessing 
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/document")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/document", IsNullable=false)]
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/public/document")]
    public partial class PageDetails {
        
        private DWRectangle contentAreaField;
        
        private System.Collections.Generic.List<KeyValuePair> metadataField;
        
        private int sizeXField;
        
        private int sizeYField;
        
        private double dpiXField;
        
        private double dpiYField;
        
        private int optimalSizeField;
        
        private int bitsPerPixelField;
        
        private bool hasResolutionField;
        
        private LegacyFileType legacyFileTypeField;
        
        public PageDetails() {
            this.optimalSizeField = 0;
            this.bitsPerPixelField = 0;
            this.hasResolutionField = false;
            this.legacyFileTypeField = LegacyFileType.Unknown;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public DWRectangle ContentArea {
            get {
                return this.contentAreaField;
            }
            set {
                this.contentAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
        [DataMemberAttribute()]
        public System.Collections.Generic.List<KeyValuePair> Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int SizeX {
            get {
                return this.sizeXField;
            }
            set {
                this.sizeXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public int SizeY {
            get {
                return this.sizeYField;
            }
            set {
                this.sizeYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public double DpiX {
            get {
                return this.dpiXField;
            }
            set {
                this.dpiXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMemberAttribute()]
        public double DpiY {
            get {
                return this.dpiYField;
            }
            set {
                this.dpiYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [DataMemberAttribute()]
        public int OptimalSize {
            get {
                return this.optimalSizeField;
            }
            set {
                this.optimalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [DataMemberAttribute()]
        public int BitsPerPixel {
            get {
                return this.bitsPerPixelField;
            }
            set {
                this.bitsPerPixelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [DataMemberAttribute()]
        public bool HasResolution {
            get {
                return this.hasResolutionField;
            }
            set {
                this.hasResolutionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(LegacyFileType.Unknown)]
        [DataMemberAttribute()]
        public LegacyFileType LegacyFileType {
            get {
                return this.legacyFileTypeField;
            }
            set {
                this.legacyFileTypeField = value;
            }
        }
    }
}
