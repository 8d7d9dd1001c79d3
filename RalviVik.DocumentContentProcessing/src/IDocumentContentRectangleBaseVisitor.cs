/*
 * A visitor with one Visit overload per rectangle kind, covering plain rectangles, words, zones,
 * rule lines and lines, so code can branch on a rectangle's kind without type tests.
 */
namespace RalviVik.DocumentContentProcessing
{
    public interface IDocumentContentRectangleBaseVisitor
    {
        #region Public Methods and Operators

        void Visit(RectangleBase rectangle);

        void Visit(Word word);

        void Visit(SimpleWord simpleWord);

        void Visit(PictureZone zone);

        void Visit(TableZone zone);

        void Visit(TextZone zone);

        void Visit(Rulerline line);

        void Visit(BarCodeZone zone);

        void Visit(CellZone zone);

        void Visit(Line line);

        #endregion
    }
}
