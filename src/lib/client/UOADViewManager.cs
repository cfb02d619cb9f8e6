using System.Windows.Forms;

namespace lib.client
{
	/// <summary>
	/// Shows and hides the order input's side views (advanced setting ...), named by the VNAME_
	/// constants.
	/// </summary>
	public class UOADViewManager
	{
		public const string VNAME_ORDER_INPUT_ADV_SETTING = "ORDER_INPUT_ADV_SETTING";
		public const string VNAME_ORDER_INPUT_GLOBAL_BUY = "ORDER_INPUT_GLOBAL_BUY";

		private static readonly UOADViewManager s_instance = new UOADViewManager();

		public static UOADViewManager Instance
		{
			get { return s_instance; }
		}

		/// <summary>Closes the window that shows the active view.</summary>
		public void hideView()
		{
			Form l_form = Form.ActiveForm;
			if (l_form != null)
			{
				l_form.Close();
			}
		}
	}
}
