namespace RalviVik.DocumentContentProcessing {
#pragma warning disable CS1591
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/public/intellix", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/public/intellix")]
    public enum Rotation {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rotate0Degree,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rotate90Degree,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rotate180Degree,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rotate270Degree,
    }
}

namespace RalviVik.DocumentContentProcessing.ContentExtraction {
#pragma warning disable CS1591
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/public/services/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/public/services/intellix", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/public/services/intellix")]
    public enum CandidateType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IBAN,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocType,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sender,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recipient,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Amount,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VatId,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerNumber,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactPerson,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subject,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DayNames,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MonthNames,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstNames,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locations,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        URL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Date,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToBePaidOn,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrencySymbol,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BankName,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CountryName,
    }

    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/public/services/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/public/services/intellix", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/public/services/intellix")]
    public enum ParsingType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoParsing,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToDate,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToNumber,
    }
}
