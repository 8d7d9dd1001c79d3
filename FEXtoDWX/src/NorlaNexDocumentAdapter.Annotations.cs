/*
 * Turns the annotations of one file into file-relative NumberedAnnotation objects. Each
 * PageAnnotations entry is range-checked against the file's pages and decoded by
 * GetAnnotationDataFromBytes. Entries outside the file, and entries that decode to null, are
 * dropped. A lines annotation keeps its whole point list through ConvertPointsCollection. Any
 * other annotation becomes a rectangle from its location and size, and text data also carries its
 * text and font size.
 */
using RalviVik.DocumentContentProcessing.Annotations;
using RalviVik.DocumentContentProcessing.DocumentPackage;
using FEXtoDWX.NorlaNex.DocumentService;
using System.Collections.Generic;

using Atalasoft.Annotate;

namespace FEXtoDWX
{
    public partial class NorlaNexDocumentAdapter
    {
        /// <summary>
        /// Converts the annotations of one file, the document's pages startPage + 1 ..
        /// startPage + pageCount (PageNumber is 1-based across the document), into annotations
        /// numbered within the file, with pixel positions at the file's DPI turned into twips.
        /// Data the formatter cannot read is skipped.
        /// </summary>
        private List<NumberedAnnotation> CreateAnnotationSections(PageAnnotations[] pageAnnotations, int dpi, int pageCount, int startPage)
        {
            List<NumberedAnnotation> retVal = new List<NumberedAnnotation>();

            foreach (var page in pageAnnotations)
            {
                // Shifts document page numbers onto the file. Example: startPage 3, pageCount 2
                // maps page 4 to 1 and page 5 to 2, while page 3 (0) and page 6 (3) are skipped.
                int pageNumber = page.PageNumber - startPage;
                if (pageNumber < 1 || pageNumber > pageCount)
                {
                    continue;
                }
                AnnotationData data = GetAnnotationDataFromBytes(page.AnnotationData);
                if (data == null)
                {
                    continue;
                }

                NumberedAnnotation annotation = new NumberedAnnotation()
                {
                    PageNumber = pageNumber,
                    Color = Utilities.HexConverter(data.Color)
                };
                // LinesData is tested first. Every other data type falls into the rectangle
                // branch.
                LinesData lines = data as LinesData;
                if (lines != null)
                {
                    annotation.Kind = AnnotationKind.Lines;
                    annotation.Points = ConvertPointsCollection(lines.Points, lines.Location, dpi);
                }
                else
                {
                    // A rectangle or text keeps its top-left and bottom-right corner.
                    annotation.Kind = AnnotationKind.Rectangle;
                    annotation.Points = new List<AnnotationPoint>()
                    {
                        new AnnotationPoint() { X = Utilities.ConvertPixelsToTwips(data.Location.X, dpi), Y = Utilities.ConvertPixelsToTwips(data.Location.Y, dpi) },
                        new AnnotationPoint() { X = Utilities.ConvertPixelsToTwips(data.Location.X + data.Size.Width, dpi), Y = Utilities.ConvertPixelsToTwips(data.Location.Y + data.Size.Height, dpi) }
                    };
                    // Text data keeps the two rectangle corners computed above and only switches
                    // Kind to Text.
                    TextData text = data as TextData;
                    if (text != null)
                    {
                        annotation.Kind = AnnotationKind.Text;
                        annotation.Text = text.Text;
                        // The cast drops any fractional part before conversion, so a size of 10.5
                        // is converted as 10.
                        annotation.FontSize = Utilities.ConvertFontPointsToTwips((int)text.FontSize, dpi);
                    }
                }
                retVal.Add(annotation);
            }

            return retVal;
        }
    }
}
