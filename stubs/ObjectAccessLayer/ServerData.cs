// Stand-in for the Fortis server's in-process API (ObjectAccessLayer): the server's data, kept as
// one XML file per database ("<database name>.xml") in the server folder, page files beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ObjectAccessLayer
{
    [XmlRoot("Database")]
    public class SERVERDATABASE
    {
        [XmlElement("DocType")]
        public List<DOCTYPEDEF> DocTypes = new List<DOCTYPEDEF>();

        [XmlElement("Document")]
        public List<DOCUMENTDEF> Documents = new List<DOCUMENTDEF>();

        [XmlIgnore]
        public string Folder;

        internal static SERVERDATABASE Load(string id, string token, string dbName)
        {
            string folder = LOGIN.Folder(id, token);
            using (Stream stream = File.OpenRead(Path.Combine(folder, dbName + ".xml")))
            {
                SERVERDATABASE db = (SERVERDATABASE)new XmlSerializer(typeof(SERVERDATABASE)).Deserialize(stream);
                db.Folder = folder;
                return db;
            }
        }

        internal DOCTYPEDEF DocType(Func<DOCTYPEDEF, bool> match, object key)
        {
            DOCTYPEDEF type = DocTypes.FirstOrDefault(match);
            if (type == null)
            {
                throw new Exception("Unknown document type: " + key);
            }
            return type;
        }

        internal VERSIONDEF Version(uint docTypeId, uint versionId, out DOCUMENTDEF document)
        {
            foreach (DOCUMENTDEF doc in Documents.Where(x => x.DocTypeId == docTypeId))
            {
                document = doc;
                VERSIONDEF version = doc.Versions.FirstOrDefault(x => x.Id == versionId);
                if (version != null)
                {
                    return version;
                }
            }
            throw new Exception("Unknown document version " + versionId + " of type " + docTypeId);
        }
    }

    public class DOCTYPEDEF
    {
        [XmlAttribute]
        public uint Id;

        [XmlAttribute]
        public string Name;

        [XmlAttribute]
        public string DisplayField;

        [XmlElement("Field")]
        public List<FIELDINFO> Fields = new List<FIELDINFO>();
    }

    public class DOCUMENTDEF
    {
        [XmlAttribute]
        public uint Id;

        [XmlAttribute]
        public uint DocTypeId;

        /// <summary>
        /// Folder names separated by '\'.
        /// </summary>
        [XmlAttribute]
        public string FolderPath;

        [XmlElement("Version")]
        public List<VERSIONDEF> Versions = new List<VERSIONDEF>();
    }

    public class VERSIONDEF
    {
        [XmlAttribute]
        public uint Id;

        [XmlAttribute]
        public uint Major;

        [XmlAttribute]
        public uint Minor;

        [XmlAttribute]
        public bool IsMaster;

        /// <summary>
        /// A multi-value field has one Value element per value; a field without any is empty.
        /// Lists, since XmlSerializer leaves an array without elements null.
        /// </summary>
        [XmlElement("Value")]
        public List<FIELDVALUE> Values = new List<FIELDVALUE>();

        [XmlElement("Page")]
        public List<PAGEDEF> Pages = new List<PAGEDEF>();

        [XmlElement("Annotation")]
        public List<DWANNOTATIONDATA> Annotations = new List<DWANNOTATIONDATA>();

        internal string[] ValuesOf(string fieldName)
        {
            return Values.Where(x => x.Field == fieldName).Select(x => x.Value ?? "").ToArray();
        }
    }

    public class FIELDVALUE
    {
        [XmlAttribute]
        public string Field;

        [XmlText]
        public string Value;
    }

    /// <summary>
    /// A page: its file (relative to the server folder), type, size in pixels, resolution and
    /// full text.
    /// </summary>
    public class PAGEDEF
    {
        [XmlAttribute]
        public string File;

        [XmlAttribute]
        public PAGETYPE Type;

        [XmlAttribute]
        public ushort Width;

        [XmlAttribute]
        public ushort Height;

        [XmlAttribute]
        public ushort Resolution;

        [XmlText]
        public string Text;
    }
}
