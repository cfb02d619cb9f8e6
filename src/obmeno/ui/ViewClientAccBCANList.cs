using lib.ui.appform;
using lib.ui.defines;

namespace obmeno.ui
{
	/// <summary>
	/// The BCAN screen's tab of the BCANs of the screen (its master rows): table bcan of its data set.
	/// </summary>
	public class ViewClientAccBCANList : UIDetailLinkView
	{
		public ViewClientAccBCANList()
			: base("bcan", SQLCommandType.Table)
		{
			this.Text = "BCAN List";
		}
	}
}
