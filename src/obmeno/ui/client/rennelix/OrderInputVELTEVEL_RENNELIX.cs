/*
 * Order input screens built on ViewOrderInputVELTEVEL through ViewOrderInputVELTEVEL20RENNELIX.
 * That class clears the input on reset and returns focus to the product field after a screen
 * reset. It also resets the screen on Escape and closes its portfolio receiver when disposed.
 * ViewOrderInputBHKEX20 and ViewOrderInputSHKEX20 both start on the sell side and set their title
 * before the base initialisation runs, and only ViewOrderInputSHKEX20 repeats this after every
 * value reset.
 */
using System;
using System.Windows.Forms;
using System.Data;
using lib.util;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;
using obmeno.order;

namespace obmeno.ui.client.rennelix
{
	public class ViewOrderInputBHKEX20 : ViewOrderInputVELTEVEL20RENNELIX
	{
		public ViewOrderInputBHKEX20() : base()
		{

		}

		public override void initializeUI()
		{
			// The sell side and the title are applied before base.initializeUI, so the base
			// initialisation runs with them already in place.
			setBSColor(TDException.dbUntilLastStatus.eTS_BS_SELL);
			// Orders
			setTitle();

			base.initializeUI();
		}

		override protected void resetValue()
		{
			base.resetValue();
		}

		private void InitializeComponent()
		{
		}
		

	} // class

	//----------------------------------------------------------------------------------------

	public class ViewOrderInputSHKEX20 : ViewOrderInputVELTEVEL20RENNELIX
	{
		public ViewOrderInputSHKEX20() : base()
		{

		}

		public override void initializeUI()
		{
			setBSColor(TDException.dbUntilLastStatus.eTS_BS_SELL);

			// Orders
			setTitle();

			base.initializeUI();
		}

		/// <summary>
		/// The base clear runs first, and then the sell side and title are applied again, so each
		/// reset leaves this screen on the sell side.
		/// </summary>
		override protected void resetValue()
		{
			base.resetValue();

			// Through the override in ViewOrderInputVELTEVEL20RENNELIX, this call also moves focus
			// to txtCacc.
			setBSColor(TDException.dbUntilLastStatus.eTS_BS_SELL);
			// Orders
			setTitle();
		}

		private void InitializeComponent()
		{
		}
	} // class



	public class ViewOrderInputVELTEVEL20RENNELIX : ViewOrderInputVELTEVEL
	{
		public ViewOrderInputVELTEVEL20RENNELIX()
			: base()

		{
		}

		/** Clean up any resources being used.
		   */
		protected override void Dispose(bool disposing)
		{
			// The receiver is closed and then cleared before base disposal, and the null check
			// keeps a second Dispose call from closing it again.
			if (portfolioReceiver != null)
			{
				portfolioReceiver.Close();
				portfolioReceiver = null;
			}

			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			//
			// ViewOrderInputVELTEVEL20RENNELIX
			//
			this.Name = "ViewOrderInputVELTEVEL20RENNELIX";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputVELTEVEL20RENNELIX_FormKeyDown);

		}
		#endregion

		#region Initial

		public override void initializeUI()
		{
			base.initializeUI();
		}


		#endregion

		private void portfolioReceiver_MessageReceived(object sender, lib.streaming.BroadcastReceiverEventArgs e)
		{
		}

		public void retrievePortfolio(DataRow a_cacc_row)
		{
		}

		private DataRow getCurrentCacc()
		{
			DataRow l_cacc_row = null;

			return l_cacc_row;
		}

		virtual protected void refreshSummary()
		{}

		override protected void resetValue()
		{
			base.resetValue();
			// base.resetValue runs first, and the input fields are emptied after it.
			setValueToEmpty();
		}

		override protected void setBSColor(string l_bs)
		{
			// In this hierarchy, setBSColor only moves focus, so the sell-side calls in the
			// subclasses end with focus in the account box.
			txtCacc.Focus();
		}

		private void btnBuy_Click(object sender, System.EventArgs e)
		{
			CurrentBS = TDException.dbUntilLastStatus.eTS_BS_BUY;
		}

		private void btnSell_Click(object sender, System.EventArgs e)
		{
			CurrentBS = TDException.dbUntilLastStatus.eTS_BS_SELL;
		}


		public override void resetScreen()
		{
			base.resetScreen();
			// resetValue, and in ViewOrderInputSHKEX20 its setBSColor call, can leave focus in
			// txtCacc, so the product box is focused last and keeps it.
			resetValue();
			txtProduct.Focus();
		}


		private void debugOut(object a_msg, params object[] a_param)
		{
		}


		#region Keyboard shortcuts

		private void ViewOrderInputVELTEVEL20RENNELIX_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape clears the whole screen through resetScreen.
			if (e.KeyCode == Keys.Escape)
				resetScreen();
		}

		private void btnCaccLookup_Click(object sender, System.EventArgs e)
		{
		}

		private void uiButton2_Click(object sender, System.EventArgs e)
		{
			CAOrderStatus w =
				new CAOrderStatus();
			// A new CAOrderStatus is created on each click and handed to EventEngine as an
			// ADD_WIDGET event.
			EventEngine.Publish(EventType.ADD_WIDGET, new EventArgs1(
				w, false));

		}



		#endregion

		#region misc settings

		override protected void setMiscSettings(Setting a_setting)
		{
			base.setMiscSettings(a_setting);
		}

		override protected void getMiscSettings(Setting a_setting)
		{
			base.getMiscSettings(a_setting);
		}


		#endregion

		#region Input handlers

		private void txtQty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void txtProduct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void txtCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void fillCaccInfo()
		{
		}

		private void setValueToEmpty()
		{
		}

		private void txtCacc_Validated(object sender, System.EventArgs e)
		{
		}

		private void txtPrice_LostFocus(object sender, System.EventArgs e)
		{
		}

		private void txtCacc_LostFocus(object sender, System.EventArgs e)
		{
		}

		private void txtProduct_LostFocus(object sender, System.EventArgs e)
		{
		}

		private void clearLbl()
		{
		}

		private void updateLbl()
		{
		}

		private void calMaxQty(bool passWithPrice)
		{
		}

		private void btnSellMaxQty_Click(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region Commission

		public decimal calcCommission(string a_cacc, string a_exchange, string a_product_code, decimal a_amt, decimal a_qty)
		{
			return 0;
		}

		protected decimal getTradeCostRate2(string a_exchange, string a_product_code)
		{
			return 0;
		}

		protected decimal getTradeCostRate3(string a_exchange, string a_product_code)
		{
			return 0;
		}

		protected decimal getCaccCommRate(string a_cacc)
		{
			return 0;
		}

		protected decimal getCaccMinComm(string a_cacc)
		{
			return 0;
		}

		#endregion
	}
}
