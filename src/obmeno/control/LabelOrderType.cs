using System.Windows.Forms;

using lib.ui.control;
using obmeno.services;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to an order type column: shows the type's description from the code table
	/// ORDER_TYPE (DataList) of the exchange.
	/// </summary>
	public class LabelOrderType : UILabel
	{
		/// <summary>The exchange whose order types the label names.</summary>
		public string exchange;

		public LabelOrderType()
		{
		}

		protected override void formatValue(object sender, ConvertEventArgs e)
		{
			string l_type = e.Value == null ? "" : e.Value.ToString();
			if (l_type.Length > 0)
			{
				e.Value = DataList.getInstance().getDescription("ORDER_TYPE", l_type);
			}
		}
	}
}
