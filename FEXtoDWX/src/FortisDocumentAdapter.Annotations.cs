using System.Collections.Generic;
using System.Linq;

using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;

namespace FEXtoDWX
{
    public partial class FortisDocumentAdapter
    {
        #region Annotations
        /// <summary>
        /// Font heights come in screen pixels and are converted at this resolution.
        /// </summary>
        private const int ScreenDpi = 96;

        /// <summary>
        /// Returns one annotation list per file, in file order. Each Fortis file holds one page,
        /// whose document page number is the file's PageCount, so an annotation goes to the file
        /// of its page as that file's page 1.
        /// </summary>
        private List<List<NumberedAnnotation>> GetAnnotations(ObjectAccessLayer.DWANNOTATIONDATA[] annotations, DocumentFileInfo[] files, Dictionary<int, Dimension> pageDimensions)
        {
            List<List<NumberedAnnotation>> retVal = new List<List<NumberedAnnotation>>();
            foreach (DocumentFileInfo file in files)
            {
                List<NumberedAnnotation> fileAnnotations = new List<NumberedAnnotation>();
                foreach (var annotation in annotations.Where(x => x.PageNumber == file.PageCount))
                {
                    // Positioning rule: on binary image pages the points are inches from the
                    // page's top-left corner (x 1440 gives twips); on the other pages, those in
                    // pageDimensions, they are fractions of the page, scaled by its width and
                    // height in twips.
                    Dimension dimension;
                    double scaleX = 1440;
                    double scaleY = 1440;
                    if (pageDimensions.TryGetValue(annotation.PageNumber, out dimension))
                    {
                        scaleX = dimension.Width;
                        scaleY = dimension.Height;
                    }

                    fileAnnotations.Add(new NumberedAnnotation()
                    {
                        PageNumber = 1,
                        Kind = annotation.Type == ObjectAccessLayer.ANNOTATIONTYPE.RECTANGLE ? AnnotationKind.Rectangle :
                               annotation.Type == ObjectAccessLayer.ANNOTATIONTYPE.LINES ? AnnotationKind.Lines : AnnotationKind.Text,
                        Points = annotation.Points.Select(x =>
                        {
                            AnnotationPoint point = ToAnnotationPoint(x);
                            point.X *= scaleX;
                            point.Y *= scaleY;
                            return point;
                        }).ToList(),
                        Color = Utilities.HexConverter(annotation.Color),
                        Text = annotation.Text,
                        FontSize = Utilities.ConvertFontPointsToTwips(Utilities.ConvertPixelsToFontPoints(annotation.FontHeight, ScreenDpi), ScreenDpi)
                    });
                }
                retVal.Add(fileAnnotations);
            }

            return retVal;
        }
        #endregion
    }
}
