namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Options which may be used.
    /// </summary>
    public class ContentProcessingOptions
    {
        /// <summary>
        /// Presumably read by GetContentOfTextItemSequence; a null options object is passed through
        /// when none is given.
        /// </summary>
        public bool AddLineFeedOnNewLine {get; set;}
    }
}
