/*
 * Holds an integer height and width pair, with no validation or units.
 */
namespace FEXtoDWX
{
	public class Dimension
	{
		public int Height { get; set; }
		public int Width { get; set; }
	}
}
