namespace obmeno.common.DapforBusinessData
{
	/// <summary>
	/// State of a feeder's line; the price lists colour and mark the State cell by it (each list
	/// names the pair it uses: OK/Down, Opened/Closed, Off/Broken).
	/// </summary>
	public enum FeederState
	{
		Init,
		OK,
		Down,
		Opened,
		Closed,
		Off,
		Broken
	}
}
