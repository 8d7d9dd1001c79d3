using System.Xml.Linq;

namespace RalviVik.DocumentContentProcessing
{
    /// <summary>
    /// Extensions of <see cref="Word"/> class
    /// </summary>
    public static class WordExtensions
    {
        #region Public

        /// <summary>
        /// Creates a copy of <see cref="Word"/> object
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns>A copy of <paramref name="word"/>.</returns>
        public static SimpleWord ToSimpleWord(this Word word)
        {
            return new SimpleWord
            {
                L = word.L,
                T = word.T,
                H = word.H,
                W = word.W,
                Value = word.Value
            };
        }

        #endregion

    }
}
