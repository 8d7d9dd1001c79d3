/*
 * Integer rectangle contract (left L, top T, width W, height H) that Geometry reads and rewrites,
 * plus a visitor entry point.
 */
namespace RalviVik.DocumentContentProcessing
{
    public interface IDocumentContentRectangleBase
    {
        #region Public Properties

        int L { get; set; }

        int T { get; set; }

        int W { get; set; }

        int H { get; set; }

        #endregion

        void Accept(IDocumentContentRectangleBaseVisitor visitor);
    }
}
