using lib.ui.appform;
using lib.ui.defines;

namespace obmeno.ui
{
	/// <summary>
	/// The BCAN screen's tab of the CMA details of the BCAN: table bcan_cma of its data set.
	/// </summary>
	public class ViewClientAccBCANDetailCMA : UIDetailLinkView
	{
		public ViewClientAccBCANDetailCMA()
			: base("bcan_cma", SQLCommandType.Table)
		{
			this.Text = "CMA";
		}
	}
}
