namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Normalize the textshot orientation by changing the given coordinates with the passed rotator.
    /// </summary>
    class TextshotNormalizer : IDocumentContentRectangleBaseVisitor
    {
        /// <summary>
        /// Null when the parameterless constructor is used; Rotator must then be set before
        /// visiting, or Rotate throws.
        /// </summary>
        CoordinatesRotator rotator;
        public CoordinatesRotator Rotator { get { return rotator; } set { rotator = value; } }

        public TextshotNormalizer(CoordinatesRotator rotator)
        {
            this.rotator = rotator; 
        }

        public TextshotNormalizer() { }

        private void Rotate(IDocumentContentRectangleBase rectangle)
        {
            rotator.Rotate(rectangle);
        }

        public void Visit(RectangleBase rectangle)
        {
            Rotate(rectangle);
        }

        /// <summary> Called when accepted by a Word. </summary>
        public void Visit(Word word)
        {
            // Every element kind is treated as a plain rectangle; only its coordinates change, not
            // its text or children.
            Rotate(word);
        }

        /// <summary> Called when accepted by a PictureZone. </summary>
        public void Visit(PictureZone zone)
        {
            Rotate(zone);
        }

        /// <summary> Called when accepted by a TableZone. </summary>
        public void Visit(TableZone zone)
        {
            Rotate(zone);
        }

        /// <summary> Called when accepted by a TextZone. </summary>
        public void Visit(TextZone zone)
        {
            Rotate(zone);
        }

        /// <summary> Called when accepted by a Rulerline. </summary>
        public void Visit(Rulerline line)
        {
            Rotate(line);
        }

        /// <summary> Called when accepted by a BarCode zone. </summary>
        public void Visit(BarCodeZone zone)
        {
            Rotate(zone);
        }

        /// <summary> Called when accepted by a cell zone. </summary>
        public void Visit(CellZone zone)
        {
            Rotate(zone);
        }

        /// <summary> Called when accepted by a Line. </summary>
        public void Visit(Line line)
        {
            Rotate(line);
        }

        /// <summary> Called when accepted by a simple word. </summary>
        public void Visit(SimpleWord simpleWord)
        {
            Rotate(simpleWord);
        }
    }
}
