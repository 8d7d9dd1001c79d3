using System.Collections.Generic;
using RalviVik.DocumentContentProcessing.Annotations;

namespace RalviVik.DocumentContentProcessing.DocumentPackage
{
    /// <summary>
    /// One annotation on a numbered page of a file. Positions and font size are in twips.
    /// </summary>
    public class NumberedAnnotation
    {
        /// <summary>
        /// 1-based page number within the annotation's file.
        /// </summary>
        public int PageNumber { get; set; }

        public AnnotationKind Kind { get; set; }

        /// <summary>
        /// A rectangle or text has its top-left and bottom-right corner; lines have every point.
        /// </summary>
        public List<AnnotationPoint> Points { get; set; }

        /// <summary>
        /// "#RRGGBB".
        /// </summary>
        public string Color { get; set; }

        public string Text { get; set; }

        public int FontSize { get; set; }
    }
}
