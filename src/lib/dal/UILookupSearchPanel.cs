namespace lib.dal
{
	/// <summary>
	/// The search part of a lookup, holding its search settings (SearchParam).
	/// </summary>
	public class UILookupSearchPanel
	{
		private UILookupSearchParam m_searchParam = new UILookupSearchParam();

		public UILookupSearchParam SearchParam
		{
			get { return m_searchParam; }
		}
	}
}
