/*
 * Records one captured file's path, RTF text, DPI and page count.
 */
namespace FEXtoDWX
{
	public class DocumentFileInfo
	{
		public string CaptureFileName { get; set; }
		public string Path { get; set; }
		public string RtfText { get; set; }
		public int Dpi { get; set; }
		public int PageCount { get; set; }
	}
}
