/*
 * Wraps a list of Document objects, one per version.
 */
using System.Collections.Generic;

namespace FEXtoDWX
{
	public class Documents
	{
		public List<Document> Versions { get; set; }
	}
}
