using lib.ui.appform;
using lib.ui.defines;

namespace obmeno.ui
{
	/// <summary>
	/// The BCAN screen's tab of the northbound trading details of the BCAN: table bcan_nb_trading of its data set.
	/// </summary>
	public class ViewClientAccBCANDetailNBTrading : UIDetailLinkView
	{
		public ViewClientAccBCANDetailNBTrading()
			: base("bcan_nb_trading", SQLCommandType.Table)
		{
			this.Text = "Northbound Trading";
		}
	}
}
