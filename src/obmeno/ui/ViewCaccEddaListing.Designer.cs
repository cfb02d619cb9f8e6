using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewCaccEddaListing
	{
		protected UIButton btnMatching;
		private UITextBox taRemark;
		private UIGrid gridData;
	}
}
