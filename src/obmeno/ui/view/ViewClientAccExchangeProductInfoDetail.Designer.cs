namespace obmeno.ui.view
{
	using lib.common;
	using lib.ui.control;

	// ======================================================================================================
	// ClassName	: ViewClientAccExchangeProductInfoDetail (designer half)
	// Description	: The table of the tab (icTable: its grid of rows) and the shared code tables.
	// ======================================================================================================
	public partial class ViewClientAccExchangeProductInfoDetail
	{
		#region controls
		/// <summary>The table of the tab's rows: the tab's grid.</summary>
		private UIGrid icTable
		{
			get { return this.gridData; }
		}
		#endregion

		#region fields
		/// <summary>The code tables of the reference boxes (dsCodesForLog).</summary>
		private readonly GlobalData globalData = new GlobalData();
		#endregion
	}
}
