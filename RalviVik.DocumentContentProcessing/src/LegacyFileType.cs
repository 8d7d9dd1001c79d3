using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.DocumentContentProcessing
{
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/public/document")]
    [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/public/document", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://dev.ralvivik.com/public/document")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    public enum LegacyFileType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Raster,
        [EnumMember]
        Vector,
        [EnumMember]
        Document,
        [EnumMember]
        Other,
    }
}
