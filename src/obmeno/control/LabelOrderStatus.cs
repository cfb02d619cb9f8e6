using System.Windows.Forms;

using lib.ui.control;
using obmeno.services;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to an order status column: shows the status description from the code table
	/// ORDER_STATUS (DataList).
	/// </summary>
	public class LabelOrderStatus : UILabel
	{
		public LabelOrderStatus()
		{
		}

		protected override void formatValue(object sender, ConvertEventArgs e)
		{
			string l_status = e.Value == null ? "" : e.Value.ToString();
			if (l_status.Length > 0)
			{
				e.Value = DataList.getInstance().getDescription("ORDER_STATUS", l_status);
			}
		}
	}
}
