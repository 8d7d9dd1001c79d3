namespace FEXtoDWX
{
	/// <summary>
	/// The source of a list of exported documents: the server they were read from.
	/// </summary>
	public class FexFile
	{
		public string ServerName { get; set; }
	}
}
