namespace Dapfor.Net.Dbo
{
	/// <summary>
	/// Where the position of a data object's collection is: on a row (None), before the first or after the last.
	/// </summary>
	public enum InaccessibleState
	{
		None,
		BeforeFirst,
		AfterLast
	}
}
