using System.Globalization;
using System.Windows.Forms;
using lib.info;
using obmeno.ui.sp;

namespace obmeno.service
{
	/// <summary>
	/// Sets up the quantity controls of an SP order screen: the bill and quantity type lists (codes
	/// OrderBillType / OrderQtyType), the lot size label and the decimals of the quantity.
	/// </summary>
	public class QTYControl
	{
		#region public method
		public static void setValidity(SPCodeCombo a_combo)
		{
			a_combo.setItems(ClientInfo.msg("SP.BillType.Normal"), ClientInfo.msg("SP.BillType.Top"));
		}

		public static void setOrderType(SPCodeCombo a_combo)
		{
			a_combo.setItems(ClientInfo.msg("SP.QtyType.Normal"), ClientInfo.msg("SP.QtyType.OddThed"), ClientInfo.msg("SP.QtyType.OddOdThOd"));
		}

		public static void setLotSize(Label a_label, double a_lot_size)
		{
			a_label.Text = a_lot_size.ToString(CultureInfo.InvariantCulture);
		}

		public static void setDecimal(SPNumericBox a_box, int a_decimals)
		{
			a_box.DecimalPlaces = a_decimals;
		}
		#endregion
	}
}
