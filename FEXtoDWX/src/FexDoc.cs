namespace FEXtoDWX
{
	/// <summary>
	/// One document to export, as named on the legacy server: database, type, document and
	/// version, each as the server's own id or name.
	/// </summary>
	public class FexDoc
	{
		public string DatabaseName { get; set; }
		public string DatabaseId { get; set; }
		public string DocTypeName { get; set; }
		public string DocTypeId { get; set; }
		public string DocumentId { get; set; }
		public string DocumentVersionId { get; set; }
	}
}
