using System.Globalization;
using System.Windows.Forms;
using lib.info;
using lib.util;

namespace lib.core
{
	/// <summary>The messages the order screens put to the user.</summary>
	public class UI
	{
		#region public method
		/// <summary>
		/// Asks the user to confirm an order action (a_action "new", "update" ...) on a_product: its
		/// side, quantity, type, price and validity are shown; true when the user says yes.
		/// </summary>
		public static bool askUserToPlaceOrder(string a_action, string a_kind, string a_product, decimal a_qty, char a_order_type, decimal a_price, char a_validity, string a_expiry, char a_bs, string a_sub_type)
		{
			string l_text = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}: {3} {4} @ {5} ({6} {7}{8}{9})",
				ClientInfo.msg("Msg.Confirm"), a_action, a_kind, a_bs, a_qty, a_price, a_product, a_order_type, a_validity,
				string.IsNullOrEmpty(a_expiry) ? "" : " " + a_expiry);
			return ClientLib.showConfirm(null, l_text, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}

		public static void showInfo(string a_message)
		{
			ClientLib.showMessage(null, a_message);
		}
		#endregion
	}
}
