namespace lib.dal
{
	/// <summary>
	/// The search settings of a lookup: ActiveOnly limits it to rows of status A.
	/// </summary>
	public class UILookupSearchParam
	{
		public bool ActiveOnly { get; set; }
	}
}
