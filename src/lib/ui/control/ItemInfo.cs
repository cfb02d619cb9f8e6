namespace lib.ui.control
{
	/// <summary>
	/// A grid cell's item that carries the format its cell is painted in.
	/// </summary>
	public class ItemInfo
	{
		public CellFormatValue FormatValue { get; set; }
	}
}
