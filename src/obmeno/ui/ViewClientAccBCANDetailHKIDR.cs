using lib.ui.appform;
using lib.ui.defines;

namespace obmeno.ui
{
	/// <summary>
	/// The BCAN screen's tab of the HKIDR details of the BCAN (client identification data): table bcan_hkidr of its data set.
	/// </summary>
	public class ViewClientAccBCANDetailHKIDR : UIDetailLinkView
	{
		public ViewClientAccBCANDetailHKIDR()
			: base("bcan_hkidr", SQLCommandType.Table)
		{
			this.Text = "HKIDR";
		}
	}
}
