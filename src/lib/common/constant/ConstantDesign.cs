namespace lib.common.constant
{
	/// <summary>
	/// The design sizes of the screens.
	/// </summary>
	public class ConstantDesign
	{
		/// <summary>Font sizes, in pixels of line height.</summary>
		public enum FONT_SIZE
		{
			NORMAL = 12
		}
	}
}
