// Stand-in for the Fortis server's in-process API (ObjectAccessLayer): the types its calls take
// and return. Only the members the FEXtoDWX Fortis adapter uses, plus what the data needs.
using System.Xml.Serialization;

namespace ObjectAccessLayer
{
    public enum STATIONTYPE
    {
        Admin
    }

    public enum PAGETYPE
    {
        BINIMAGE,
        COLORIMAGE
    }

    public enum ANNOTATIONTYPE
    {
        RECTANGLE,
        LINES,
        TEXT
    }

    /// <summary>
    /// A field of a document type. dataType holds the ODBC type number (12 varchar, -1 long
    /// varchar, 4 integer, 8 real, 9 date, 11 timestamp, ...).
    /// </summary>
    public class FIELDINFO
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool isMultiValue { get; set; }

        [XmlAttribute]
        public int dataType { get; set; }

        [XmlAttribute]
        public int size { get; set; }
    }

    public class DOCTYPEEXTRAINFO
    {
        public string DisplayField { get; set; }
    }

    public class VERSIONDOCUMENTINFO
    {
        public uint ID { get; set; }
        public uint MajorVersion { get; set; }
        public uint MinorVersion { get; set; }
        public bool IsMaster { get; set; }
    }

    /// <summary>
    /// A version's index data: data[i] is the value of fields[i], a string, a string array for a
    /// multi-value field, or a bare object for an empty field.
    /// </summary>
    public class DOCUMENTDATA
    {
        public FIELDINFO[] fields { get; set; }
        public object[] data { get; set; }
    }

    public class DWFIELDDATA
    {
        public string FieldName { get; set; }

        /// <summary>
        /// Multi-value fields have their values joined with '|'; an empty field is null.
        /// </summary>
        public string FieldValue { get; set; }
    }

    public class DWMAGPAGEDATA
    {
        public string PageNumber { get; set; }
        public string PageFilePath { get; set; }
        public string FTIndexFilePath { get; set; }
    }

    /// <summary>
    /// An annotation as the server keeps it. Points are "x,y": inches from the top-left corner on
    /// binary pages, fractions of the page on the others. Color is a DWORD with red in the low
    /// byte; FontHeight is in pixels.
    /// </summary>
    public class DWANNOTATIONDATA
    {
        [XmlAttribute]
        public int PageNumber { get; set; }

        [XmlAttribute]
        public ANNOTATIONTYPE Type { get; set; }

        [XmlElement("Point")]
        public string[] Points { get; set; } = new string[0];

        [XmlAttribute]
        public uint Color { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        [XmlAttribute]
        public int FontHeight { get; set; }
    }

    public class DWDOCUMENTINFO
    {
        public DWMAGPAGEDATA[] FilePages { get; set; }
        public DWFIELDDATA[] FieldValues { get; set; }
        public string FolderPath { get; set; }
        public DWANNOTATIONDATA[] Annotations { get; set; }
    }

    public class PAGEINFO
    {
        public PAGETYPE bDataType { get; set; }
        public ushort wWidth { get; set; }
        public ushort wHeight { get; set; }
        public ushort wHRes { get; set; }
        public ushort wVRes { get; set; }
    }

    public class DOCUMENTPROPERTIES
    {
        public uint nPages { get; set; }

        /// <summary>
        /// Filled only when the page info is asked for.
        /// </summary>
        public PAGEINFO[] pageInfo { get; set; }
    }
}
