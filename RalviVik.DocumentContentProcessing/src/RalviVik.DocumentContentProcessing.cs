namespace RalviVik.DocumentContentProcessing {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Xml.Linq;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute("Document", Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class DocumentContent {
        private System.Collections.Generic.List<KeyValuePair> metadataField;
        
        private System.Collections.Generic.List<System.Xml.XmlElement> embeddedField;
        
        private System.Collections.Generic.List<PageContent> pagesField;

        public static readonly string XmlType = "http://dev.ralvivik.com/public/intellix:Document";
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KeyValuePair> metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Embedded")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<System.Xml.XmlElement> Embedded {
            get {
                return this.embeddedField;
            }
            set {
                this.embeddedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Page", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PageContent> Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        public string ToXmlString()
        {
            return SerializerExtensions<DocumentContent>.CreateXmlStringFromObject(this);
        }

        public XDocument ToXDocument()
        {
            return SerializerExtensions<DocumentContent>.CreateXDocumentFromObject(this);
        }

        public static DocumentContent Parse(string xml)
        {
            return SerializerExtensions<DocumentContent>.CreateContentFromXmlString(xml);
        }
  
        public static DocumentContent Load(string fileName)
        {
            using (var fs = System.IO.File.OpenRead(fileName))
            {
                return DocumentContent.Load(fs);
            }
        }

        public static DocumentContent Load(System.IO.Stream stream)
        {
            var serializer = SerializerExtensions<DocumentContent>.GetXmlSerializer();
            return (DocumentContent)serializer.Deserialize(stream);
        }

        public static DocumentContent Load(XmlReader xmlReader)
        {
            var serializer = SerializerExtensions<DocumentContent>.GetXmlSerializer();
            return (DocumentContent)serializer.Deserialize(xmlReader);
        }

        public void SaveXml(string fileName)
        {
            SerializerExtensions<DocumentContent>.Write(this, fileName);
        }

        public void SaveXml(System.IO.Stream stream)
        {
            SerializerExtensions<DocumentContent>.Write(this, stream);
        }

        public void SaveXml(XmlWriter xmlWriter)
        {
            SerializerExtensions<DocumentContent>.Write(this, xmlWriter);
        }

        public bool ContainsPage(int page)
        {
            if (page < 0)
            {
                throw new ArgumentException("A page index must be non-negative.", "page");
            }

            if (this.Pages == null || page < 0 || page >= this.Pages.Count)
            {
                return false;
            }
            return this.Pages[page].Recognized;
        }

        /// <summary>
        /// Tests if the content is empty, i.e. if the Pages list is null/empty or each item has no text content.
        /// </summary>
        public bool IsEmpty()
        {
            if (this.Pages == null || this.Pages.Count == 0)
            {
                return true;
            }

            var hasTextContent = this.Pages.Any(x => x.Items != null && !string.IsNullOrEmpty(x.GetTextContent()));
            return !hasTextContent;
        }

        public void AddMetaData(string name, string value)
        {
            if (this.metadataField == null)
            {
                this.metadataField = new List<KeyValuePair>();
            }

            this.metadataField.Add(new KeyValuePair() { Name = name, Value = value });
        }
        
        public IEnumerable<Word> Words()
        {
            return Pages.SelectMany(page => page.WordsByTextzone().SelectMany(tz => tz));
        }
        
        public void MergeContent(DocumentContent mergePartner)
        {
            if (mergePartner == null)
            {
                return;
            }

            for (int i = 0; i < this.Pages.Count; ++i)
            {
                if (mergePartner.ContainsPage(i))
                {
                    this.Pages[i] = mergePartner.Pages[i];
                }
            }

            MergeMetadata(this, mergePartner); 
            MergeEmbedded(this, mergePartner); 
        }
        
        public void MergeContentWithPages(DocumentContent mergePartner)
        {
            if (mergePartner == null)
            {
                return;
            }

            const string ERROR_MSG = "Cannot merge DocumentContent because of page count difference ({0} and {1})";

            if (this.Pages.Count != mergePartner.Pages.Count)
            {
                throw new InvalidOperationException(string.Format(ERROR_MSG, this.Pages.Count, mergePartner.Pages.Count));
            }
                
            for (int i = 0; i < this.Pages.Count; ++i)
            {
                this.Pages[i] = this.Pages[i].Merge(mergePartner.Pages[i]);
            }

            MergeMetadata(this, mergePartner); 
            MergeEmbedded(this, mergePartner); 
        }

        private static void MergeMetadata(DocumentContent me, DocumentContent mergePartner)
        {
            var totalMetadata = new List<KeyValuePair>();

            if (mergePartner.metadata != null && mergePartner.metadata.Count > 0)
            {
                totalMetadata.AddRange(mergePartner.metadata);
            }

            if (me.metadata != null)
            {
                foreach (var pair in me.metadata)
                {
                    if (!totalMetadata.Any(p => p.Name == pair.Name && p.Value == pair.Value))
                    {
                        totalMetadata.Add(pair);
                    }
                }
            }

            me.metadata = totalMetadata;
        }

        private static void MergeEmbedded(DocumentContent me, DocumentContent mergePartner)
        {
            if (me.Embedded == null || me.Embedded.Count == 0)
            {
                if (mergePartner.Embedded == null || mergePartner.Embedded.Count == 0)
                {
                    return;
                }
            }

            var totalEmbedded = new List<XmlElement>();

            if (me.Embedded != null && me.Embedded.Count > 0)
            {
                totalEmbedded.AddRange(me.Embedded);
            }

            if (mergePartner.Embedded != null && mergePartner.Embedded.Count > 0)
            {
                foreach (var embedded in mergePartner.Embedded)
                {
                    totalEmbedded.Add(embedded);
                }
            }

            me.Embedded = totalEmbedded;
        }

        public void Embed(string filePath)
        {
            XmlDocument document = new XmlDocument();
            document.Load(filePath);

            if (document.DocumentElement != null)
            {
                if (this.Embedded == null)
                {
                    this.Embedded = new List<XmlElement>();
                }

                this.Embedded.Add(document.DocumentElement);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/common", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/common")]
    public class KeyValuePair {
        
        private string nameField;
        
        private string valueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute("Page", Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class PageContent {
        
        private System.Collections.Generic.List<RectangleBase> itemsField;
        
        private System.Collections.Generic.List<BarCodeZone> barCodesField;
        
        private System.Collections.Generic.List<KeyValuePair> metadataField;
        
        private System.Collections.Generic.List<CandidateInfo> candidatesField;
        
        private string langField;
        
        private LanguageDetection languageDetectionField;

        private int candidateDetectionVersionField;

        private double horizontalDpiField;
        
        private double verticalDpiField;
        
        private int sizeXField;
        
        private int sizeYField;
        
        private double skewAngleField;
        
        private Rotation rotationField;
        
        private string fileTagField;
        
        public PageContent() {
            this.languageDetectionField = LanguageDetection.Explicite;
            this.candidateDetectionVersionField = 0;
            this.skewAngleField = 0;
            this.rotationField = Rotation.Rotate0Degree;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PictureZone", typeof(PictureZone))]
        [System.Xml.Serialization.XmlElementAttribute("TableZone", typeof(TableZone))]
        [System.Xml.Serialization.XmlElementAttribute("TextZone", typeof(TextZone))]
        [System.Xml.Serialization.XmlElementAttribute("rulerline", typeof(Rulerline))]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RectangleBase> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BarCodes")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BarCodeZone> BarCodes {
            get {
                return this.barCodesField;
            }
            set {
                this.barCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Entry", Namespace="http://dev.ralvivik.com/settings/common", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KeyValuePair> metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Candidates")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CandidateInfo> Candidates {
            get {
                return this.candidatesField;
            }
            set {
                this.candidatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Lang {
            get {
                return this.langField;
            }
            set {
                this.langField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RalviVik.DocumentContentProcessing.LanguageDetection.Explicite)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LanguageDetection LanguageDetection {
            get {
                return this.languageDetectionField;
            }
            set {
                this.languageDetectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CandidateDetectionVersion {
            get {
                return this.candidateDetectionVersionField;
            }
            set {
                this.candidateDetectionVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double HorizontalDpi {
            get {
                return this.horizontalDpiField;
            }
            set {
                this.horizontalDpiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double VerticalDpi {
            get {
                return this.verticalDpiField;
            }
            set {
                this.verticalDpiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SizeX {
            get {
                return this.sizeXField;
            }
            set {
                this.sizeXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SizeY {
            get {
                return this.sizeYField;
            }
            set {
                this.sizeYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0d)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SkewAngle {
            get {
                return this.skewAngleField;
            }
            set {
                this.skewAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RalviVik.DocumentContentProcessing.Rotation.Rotate0Degree)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Rotation Rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTag {
            get {
                return this.fileTagField;
            }
            set {
                this.fileTagField = value;
            }
        }

        public bool Recognized
        {
            get
            {
                return this.SizeX > 0;
            }
        }

        /// <summary>
        /// Adds a barcodezone to the internally kept list of <see cref="BarCodeZone"/><remarks>will create this list if necessary</remarks>
        /// </summary>
        public void AddBarCode(BarCodeZone barcode)
        {
            if (this.barCodesField == null)
            {
                this.barCodesField = new List<BarCodeZone> {barcode};
            }
            else
            {
                barCodesField.Add(barcode);
            }
        }

        /// <summary>
        /// Returns all textzones of the current page. This also collects all TextZone objects in TableZones of page content.
        /// </summary>
        public IEnumerable<TextZone> GetAllTextzones()
        {
            if (this.Items != null)
            {
                foreach (var rectangleBase in this.Items)
                {
                    var textZone = rectangleBase as TextZone;
                    if (textZone != null)
                    {
                        yield return textZone;
                    }
                    else
                    {
                        var tableZone = rectangleBase as TableZone;
                        if (tableZone != null && tableZone.Cz != null)
                        {
                            foreach (var cellZone in tableZone.Cz)
                            {
                                if (cellZone.TextZone != null)
                                {
                                    yield return cellZone.TextZone;
                                }
                            }
                        }
                    }
                }
            }
        }

        public IEnumerable<Line> Lines()
        {
            return GetAllTextzones().SelectMany(t => t.Ln);
        }

        public IEnumerable<Word> Words()
        {
            return WordsByTextzone().SelectMany(tz => tz);
        }

        public IEnumerable<IEnumerable<Word>> WordsByTextzone()
        {
            return GetAllTextzones().Select(tz => tz.Ln.SelectMany(ln => ln.Words()));
        }
        
        //No text should be encapsulated in line, therefore all words and spaces need to be taken from the lines.
        public IEnumerable<IWordOrSpace> WordsAndSpaces()
        {
            return this.Lines().SelectMany(l => l.Items.OfType<IWordOrSpace>());
        }
        
        //No text should be encapsulated in line, therefore we need to take all words from all lines in this case.
        public IEnumerable<IEnumerable<Word>> WordsByLine()
        {
            return this.Lines().Select(ln => ln.Items.OfType<Word>());
        }

        public Word GetContent()
        {
            return this.Lines().SelectMany(l => l.Items.Select(wordOrSpace => TextItemAndLine.Create(wordOrSpace as IWordOrSpace, l))).GetContentOfTextItemSequence();
        }

        public string GetTextContent()
        {
            return this.GetContent().Value;
        }

        public PageContent Merge(PageContent mergePartner)
        {
            var me = this;
            var partner = mergePartner;

            if (!me.Recognized && partner.Recognized)
            {
                me = mergePartner;
                partner = this;
            }

            if (me.Items.IsNullOrEmpty() && !partner.Items.IsNullOrEmpty())
            {
                me.Items = partner.Items;
            }

            if (me.BarCodes.IsNullOrEmpty() && !partner.BarCodes.IsNullOrEmpty())
            {
                me.BarCodes = partner.BarCodes;
            }

            if (me.Candidates.IsNullOrEmpty() && !partner.Candidates.IsNullOrEmpty())
            {
                me.Candidates = partner.Candidates;
            }

            me.metadata = MergeMetadata(me.metadata, partner.metadata);

            return me;
        }

        private static List<KeyValuePair> MergeMetadata(List<KeyValuePair> me, List<KeyValuePair> mergePartner)
        {
            var totalMetadata = new List<KeyValuePair>();
            
            if (mergePartner != null && mergePartner.Count > 0)
            {
                totalMetadata.AddRange(mergePartner);
            }

            if (me != null)
            {
                foreach (var pair in me)
                {
                    if (!totalMetadata.Any(p => p.Name == pair.Name && p.Value == pair.Value))
                    {
                        totalMetadata.Add(pair);
                    }
                }
            }
            
            return totalMetadata;
        }

        public void Flatten()
        {
            if (Items != null)
            {
                var textZones = this.GetAllTextzones().ToList();
            
                if (textZones.Count > 0)
                {
                    var unionZone = Geometry.Union(textZones);
                    unionZone.Ln = textZones.SelectMany(z => z.Ln).ToList();

                    foreach (var line in unionZone.Ln)
                    {
                        DocumentContentFlattenAlgorithms.ReplaceSpacesWithWords(line);
                    }

                    this.Items = new List<RectangleBase> { unionZone };
                }
            }
        }
        
        public double GetWidthInTwips()
        {
            return 1440.0 * SizeX / HorizontalDpi;
        }
        
        public double GetWidthInTwips(bool obeyRotation)
        {
            // A turned page's width runs along the image's vertical axis, at the vertical resolution.
            bool turned = obeyRotation && (this.Rotation == Rotation.Rotate90Degree || this.Rotation == Rotation.Rotate270Degree);
            int x = turned ? this.SizeY : this.SizeX;
            
            return 1440.0 * x / (turned ? this.VerticalDpi : this.HorizontalDpi);
        }
        
        public double GetHeightInTwips()
        {
            return 1440.0 * SizeY / VerticalDpi;
        }
        
        public double GetHeightInTwips(bool obeyRotation)
        {
            bool turned = obeyRotation && (this.Rotation == Rotation.Rotate90Degree || this.Rotation == Rotation.Rotate270Degree);
            int x = turned ? this.SizeX : this.SizeY;
            
            return 1440.0 * x / (turned ? this.HorizontalDpi : this.VerticalDpi);
        }

        public string ToXmlString()
        {
            return SerializerExtensions<PageContent>.CreateXmlStringFromObject(this);
        }

        public void SaveXml(System.IO.Stream stream)
        {
            SerializerExtensions<PageContent>.Write(this, stream);
        }

        public void SaveXml(XmlWriter xmlWriter)
        {
            SerializerExtensions<PageContent>.Write(this, xmlWriter);
        }

        public XDocument ToXDocument()
        {
            var xDoc = new XDocument();

            using (var xmlWriter = xDoc.CreateWriter())
            {
                this.SaveXml(xmlWriter);
            }

            return xDoc;
        }

        public static PageContent Parse(string xml)
        {
            return SerializerExtensions<PageContent>.CreateContentFromXmlString(xml);
        }

        public static PageContent Load(string fileName)
        {
            using (var fs = System.IO.File.OpenRead(fileName))
            {
                return PageContent.Load(fs);
            }
        }

        public static PageContent Load(System.IO.Stream stream)
        {
            var serializer = SerializerExtensions<PageContent>.GetXmlSerializer();
            return (PageContent)serializer.Deserialize(stream);
        }

        public static PageContent Load(XmlReader xmlReader)
        {
            var serializer = SerializerExtensions<PageContent>.GetXmlSerializer();
            return (PageContent)serializer.Deserialize(xmlReader);
        }

        public void AcceptVisitor(IDocumentContentRectangleBaseVisitor visitor)
        {
            if (this.Items != null)
            {
                foreach (var rectangleBase in this.Items)
                {
                    rectangleBase.Accept(visitor);
                }
            }

            if (this.BarCodes != null)
            {
                foreach (var barCode in this.BarCodes)
                {
                    barCode.Accept(visitor);
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class PictureZone : RectangleBase {
        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            visitor.Visit(this);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rulerline))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PictureZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarCodeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CellZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TextZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Line))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.Rulerline))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.PictureZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.BarCodeZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.TableZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.CellZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.TextZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RalviVik.DocumentContentProcessing.Line))]
    public class RectangleBase : IDocumentContentRectangleBase {
        
        private int lField;
        
        private int tField;
        
        private int wField;
        
        private int hField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int L {
            get {
                return this.lField;
            }
            set {
                this.lField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int T {
            get {
                return this.tField;
            }
            set {
                this.tField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int W {
            get {
                return this.wField;
            }
            set {
                this.wField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int H {
            get {
                return this.hField;
            }
            set {
                this.hField = value;
            }
        }

        public static RectangleBase FromXmlWord(XElement wordElement)
        {
            var wordRect = new RectangleBase { L = (int)wordElement.Attribute("L"), T = (int)wordElement.Attribute("T"), W = (int)wordElement.Attribute("W"), H = (int)wordElement.Attribute("H") };
            
            return wordRect;
        }
        public override string ToString()
        {
            return string.Format("L={0}, T={1}, W={2}, H={3}", L, T, W, H);
        }

        
        public virtual void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class TableZone : RectangleBase {
        private gridTable gridTField;
        
        private System.Collections.Generic.List<CellZone> czField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public gridTable gridT {
            get {
                return this.gridTField;
            }
            set {
                this.gridTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cz")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CellZone> Cz {
            get {
                return this.czField;
            }
            set {
                this.czField = value;
            }
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            if (this.Cz != null)
            {
                foreach (CellZone cz in this.Cz)
                {
                    cz.Accept(visitor);
                }
            }
            visitor.Visit(this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class gridTable {
        
        private System.Collections.Generic.List<int> gridColField;
        
        private System.Collections.Generic.List<int> gridRowField;
        
        [System.Xml.Serialization.XmlElementAttribute("gridCol")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<int> gridCol {
            get {
                return this.gridColField;
            }
            set {
                this.gridColField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gridRow")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<int> gridRow {
            get {
                return this.gridRowField;
            }
            set {
                this.gridRowField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.6.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/intellix")]
    public class CellZone : RectangleBase {
        private TextZone textZoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TextZone TextZone {
            get {
                return this.textZoneField;
            }
            set {
                this.textZoneField = value;
            }
        }

        public override void Accept(IDocumentContentRectangleBaseVisitor visitor)
        {
            if (this.TextZone != null)
            {
                this.TextZone.Accept(visitor);
            }
            visitor.Visit(this);
        }
    }
}
