namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Metadata key names; the string values are the stored keys, so renaming the constants is fine
    /// but changing the values is not.
    /// </summary>
    public static class MetaData
    {
        #region Constants
        public const string createdAt = "CreatedAt";
        public const string applicationName = "Application";
        public const string machine = "Machine";
        public const string toolkit = "Toolkit";
        #endregion
    }

    /// <summary>
    /// An enumeration for text reading direction.
    /// </summary>
    public enum ReadingDirection
    {
        /// <summary>
        /// For undefined languages
        /// </summary>
        Undefined,
        /// <summary>
        /// Left to right
        /// </summary>
        LeftToRight,
        /// <summary>
        /// Right to left
        /// </summary>
        RightToLeft
    }
}
