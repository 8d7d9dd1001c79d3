using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.DocumentContentProcessing
{
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/public/intellix")]
    [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/public/intellix", IsNullable = false)]
    [DataContractAttribute(Namespace = "http://dev.ralvivik.com/public/intellix")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    public enum LineStyle
    {
        [EnumMember]
        none,
        [EnumMember]
        single,
        [EnumMember]
        dotted,
        [EnumMember]
        thick,
        [EnumMember]
        dash,
        [EnumMember]
        @double,
    }
}
