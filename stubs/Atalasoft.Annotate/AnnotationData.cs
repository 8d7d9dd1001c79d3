// Stand-in for the commercial Atalasoft annotation library, which no registry serves here:
// the annotation kinds that NorlaNexDocumentAdapter converts, with only the members it reads.
using System.Drawing;

namespace Atalasoft.Annotate
{
    /// <summary>
    /// Base of every annotation kind. Location and Size are in image pixels.
    /// </summary>
    public class AnnotationData
    {
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// A rectangle covering Location and Size.
    /// </summary>
    public class RectangleData : AnnotationData
    {
    }

    /// <summary>
    /// Connected lines; the points are relative to Location.
    /// </summary>
    public class LinesData : AnnotationData
    {
        private readonly PointFCollection points = new PointFCollection();

        public PointFCollection Points
        {
            get { return points; }
        }
    }

    /// <summary>
    /// A text in the box given by Location and Size; FontSize is in points.
    /// </summary>
    public class TextData : AnnotationData
    {
        public string Text { get; set; }
        public float FontSize { get; set; }
    }
}
