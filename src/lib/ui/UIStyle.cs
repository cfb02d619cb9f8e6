namespace lib.ui
{
	/// <summary>The looks a control can take.</summary>
	public enum UIStyle
	{
		STYLE_2007
	}
}
