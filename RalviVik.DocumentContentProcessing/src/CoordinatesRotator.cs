/*
 * Holds a rotation and an x/y offset, and applies both to a rectangle's coordinates in place.
 */
namespace RalviVik.DocumentContentProcessing
{
    public class CoordinatesRotator
    {
        public int XOffset { get; set; } = 0;
        public int YOffset { get; set; } = 0;
        public Rotation Rotation { get; set; } = Rotation.Rotate0Degree;

        public void Rotate(IDocumentContentRectangleBase rectangle)
        {
            // Rotation runs before translation, so the offsets are added to the already rotated
            // coordinates.
            Geometry.Rotate(rectangle, Rotation);
            Geometry.Translate(rectangle, XOffset, YOffset);
        }
    }
}
