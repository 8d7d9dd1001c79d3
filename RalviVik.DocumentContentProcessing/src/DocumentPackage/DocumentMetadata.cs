using System.Collections.Generic;

namespace RalviVik.DocumentContentProcessing.DocumentPackage
{
    /// <summary>
    /// The index data of one document version: its typed fields, its version and its title.
    /// </summary>
    public class DocumentMetadata
    {
        public List<IndexField> Fields { get; set; }
        public DocumentVersion Version { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Major and minor number of a document version.
    /// </summary>
    public class DocumentVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    /// <summary>
    /// One typed index field. Item holds the value: a string, an object of the field's type, or
    /// IndexFieldKeywords when ItemElementName is KeywordArray.
    /// </summary>
    public class IndexField
    {
        public IndexFieldType Type { get; set; }
        public object Item { get; set; }
        public ItemChoiceType ItemElementName { get; set; }
        public string Name { get; set; }
        public bool IsNull { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// The values of a multi-value field.
    /// </summary>
    public class IndexFieldKeywords
    {
        public List<string> Keyword { get; set; }
    }

    /// <summary>
    /// The type of an index field. The upper-case names are aliases of the same values.
    /// </summary>
    public enum IndexFieldType
    {
        Keyword,
        KeywordArray,
        FullText,
        Date,
        DateTime,
        Int,
        Decimal,
        STRING = Keyword,
        KEYWORDS = KeywordArray,
        MEMO = FullText,
        DATE = Date,
        DATETIME = DateTime,
        INTEGER = Int,
        DECIMAL = Decimal
    }

    /// <summary>
    /// Which kind of value IndexField.Item holds. The upper-case names are aliases of the same
    /// values.
    /// </summary>
    public enum ItemChoiceType
    {
        Keyword,
        KeywordArray,
        FullText,
        Date,
        DateTime,
        Int,
        Decimal,
        FIELDCONTENT = Keyword,
        KEYWORDSCONTENT = KeywordArray,
        MEMOCONTENT = FullText,
        DATECONTENT = Date,
        DATETIMECONTENT = DateTime,
        INTEGERCONTENT = Int,
        DECIMALCONTENT = Decimal
    }
}
