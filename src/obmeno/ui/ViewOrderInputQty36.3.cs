/*
 * Form view implementing IViewOrderInputQty that keeps no state: settings are ignored and read
 * back as null, and the quantity is always zero.
 */
using System;
using System.Windows.Forms;

namespace obmeno.ui
{
	public class ViewOrderInputQty36 : lib.ui.form.UIFunctionFormView,IViewOrderInputQty
	{
		public ViewOrderInputQty36()
		{
		}

		public override void initializeUI()
		{
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		public decimal getQty()
		{
			// No field stores a selection, so every caller gets zero.
			return 0;
		}

		private void InitializeComponent()
		{
		}

		private void viewQtySelect36_QtySelected(object sender, EventArgs e)
		{
		}
	}
}
