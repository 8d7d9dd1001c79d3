/*
 * Declares delegate types for conversion events and the interface a document backend implements:
 * login and logout, fetching a document with options, and writing two summaries. The interface
 * itself does not enforce any call order.
 */
namespace FEXtoDWX
{
    using System.Collections.Generic;

    public delegate void ConversionDWXHandler(object source, ConversionDWXEventArgs e);

    public delegate void ConversionElapsedTimeEventHandler(object source, ConversionElapsedTimeEventArgs e);

    public delegate void ConversionProgressEventHandler(object source, ConversionProgressEventArgs e);

    public interface IDocumentAdapter
    {
        void LoginUser(string server, string username, string password);

        void LogoutUser();

        /// <summary>
        /// Because allDocVersions is an out parameter, every implementation must assign it on every
        /// return path, including those that return false.
        /// </summary>
        bool GetDocument
        (
            FexDoc doc,
            string outputFolder,
            bool includeVersions,
            bool includeFullText,
            out Documents allDocVersions,
            Dictionary<string, string> fieldNameMap,
            int limitMaxPages,
            bool includeZIPArchive
        );

        void WriteErrorSummary(string path, List<System.Tuple<FexFile, FexDoc, Document>> eventArgs);

        void WriteConvertedToPDFSummary(string path, List<System.Tuple<FexFile, FexDoc, Document>> eventArgs);
    }
}
