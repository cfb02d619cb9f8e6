using System.Windows.Forms;

using lib.util;

using obmeno.info;

namespace obmeno.ui
{
	public partial class ViewOrderInputQUARITIX2
	{
		#region Components
		private System.ComponentModel.IContainer components = null;
		/// <summary>The order type typed as its code, beside the order type list.</summary>
		private lib.ui.control.UITextBox txtOrdType;
		private lib.ui.control.UIView m_view;
		#endregion

		#region Order type keying
		/// <summary>Whether the typed text holds no order type: blank, or only the lookup wildcards.</summary>
		private bool isEmptyFilter(string a_text)
		{
			return Library.isEmpty(a_text) || a_text.Trim().Trim('*', '%').Length == 0;
		}

		/// <summary>Sets the order type list to the typed code; false when the list has no such type.</summary>
		private bool resetOrderType(string a_text)
		{
			this.txtOrderType.Value = a_text.Trim().ToUpper();
			return this.txtOrderType.findSelectedRow() != null;
		}

		/// <summary>Whether the order type chosen takes a price (a market order takes none).</summary>
		private bool isPriceRequired()
		{
			return !MTSInfo.isNullPrice(this.txtProduct.exchangeCode, this.txtOrderType.Value as string);
		}

		/// <summary>Moves the focus on from a_control, forward or back in tab order.</summary>
		private void NextControl(Control a_control, bool a_forward)
		{
			this.SelectNextControl(a_control, a_forward, true, true, true);
		}
		#endregion
	}
}
