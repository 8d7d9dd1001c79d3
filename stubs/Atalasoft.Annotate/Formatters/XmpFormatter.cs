// Stand-in for the commercial Atalasoft annotation library's XMP formatter. It reads the
// stand-in's own plain XML, one annotation per stream:
//   <Annotation Type="<class name>" X="" Y="" Width="" Height="" Color="#RRGGBB"
//               Points="x,y x,y ..." Text="" FontSize="" />
// (pixels; Points for lines, Text and FontSize for texts). Like the real formatter with a class
// it cannot load, it returns null for data it cannot read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Atalasoft.Annotate.Formatters
{
    public class XmpFormatter
    {
        // The annotation classes of the current document client, as the kinds created for them.
        private static readonly Dictionary<string, Func<AnnotationData>> classes = new Dictionary<string, Func<AnnotationData>>
        {
            { "WTI.NorlaNex.Annotations.AnnotationClasses.RectangleAnnotation", () => new RectangleData() },
            { "WTI.NorlaNex.Annotations.AnnotationClasses.LinesAnnotation", () => new LinesData() },
            { "WTI.NorlaNex.Annotations.AnnotationClasses.TextAnnotation", () => new TextData() }
        };

        public object Deserialize(Stream stream)
        {
            XElement element;
            try
            {
                element = XElement.Load(stream);
            }
            catch (XmlException)
            {
                return null;
            }
            Func<AnnotationData> create;
            if (element.Name != "Annotation" || !classes.TryGetValue((string)element.Attribute("Type") ?? "", out create))
            {
                return null;
            }

            AnnotationData data = create();
            data.Location = new PointF((float?)element.Attribute("X") ?? 0, (float?)element.Attribute("Y") ?? 0);
            data.Size = new SizeF((float?)element.Attribute("Width") ?? 0, (float?)element.Attribute("Height") ?? 0);
            data.Color = ColorTranslator.FromHtml((string)element.Attribute("Color") ?? "#000000");
            LinesData lines = data as LinesData;
            if (lines != null)
            {
                foreach (string point in ((string)element.Attribute("Points") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] xy = point.Split(',');
                    lines.Points.Add(new PointF(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
                }
            }
            TextData text = data as TextData;
            if (text != null)
            {
                text.Text = (string)element.Attribute("Text");
                text.FontSize = (float?)element.Attribute("FontSize") ?? 0;
            }
            return data;
        }
    }
}
