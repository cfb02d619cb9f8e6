namespace obmeno.ui
{
	/// <summary>
	/// One group of a style change string from the trading engine (the part between separators);
	/// the screens that split such strings (getStyleChangeInfos) return arrays of it.
	/// </summary>
	public class StyleChangeInfo
	{
	}
}
