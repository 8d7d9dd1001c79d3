namespace RalviVik.DocumentContentProcessing.Annotations
{
    /// <summary>
    /// A point of an annotation.
    /// </summary>
    public class AnnotationPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>
    /// The kinds of annotation the converters produce.
    /// </summary>
    public enum AnnotationKind
    {
        Rectangle,
        Lines,
        Text
    }
}
