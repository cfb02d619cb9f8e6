namespace lib.ui.control
{
	/// <summary>
	/// Horizontal alignment of a grid column's text; General aligns by data type (numbers right,
	/// text left).
	/// </summary>
	public enum UITextAlignment
	{
		General,
		Near,
		Center,
		Far
	}
}
