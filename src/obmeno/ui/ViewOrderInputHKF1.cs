/*
 * Specializes the global order-input view so that any exchange is accepted, every exchange code
 * counts as local, and some controls change whenever values are reset. The reset first hides the
 * warrant checkbox, then lets the base reset run, and afterwards enlarges the fonts of a fixed set
 * of buttons, text boxes and labels by the configured scale factor. Construction only runs an
 * empty InitializeComponent, and initializeUI and Dispose pass straight to the base view.
 */
using System.Drawing;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using obmeno.order;
using obmeno.quote;
using obmeno.ui.lib;
using lib.client.order;
using lib.client.misc;
using static obmeno.ui.WF;

namespace obmeno.ui
{
	public class ViewOrderInputHKF1 : ViewOrderInputGlobal
	{
		#region Designer Methods
		public ViewOrderInputHKF1()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		/// <summary>
		/// Returns true for any code, including null or empty, so this view never rejects an
		/// exchange.
		/// </summary>
		public override bool isExchangeSupported(string a_exchange)
		{
			return true;
		}
		/// <summary>
		/// Order matters here: the warrant checkbox is hidden before base.resetValue runs, so any
		/// visibility the base reset sets on it has the final say. The font scaling comes after the
		/// base reset, so when the scale is not "1" it overwrites whatever fonts the base left on
		/// these controls.
		/// </summary>
		protected override void resetValue()
		{
			cbWarrant.Visible = false;

			base.resetValue();

			//change mangnify
			if (Const.VELTEVEL_MANAGE_SCALE != "1")
			{
				// Each control gets a new bold Tahoma font of 8.25 points times the parsed scale;
				// a scale of "1.5" gives 12.375 points. The check compares strings, so "1.0" still
				// passes and is applied as 8.25 points. float.Parse uses the current culture and
				// throws on a non-numeric setting, which stops the reset partway through.
				btnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				btnSell.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtClosingRange.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtOrderType.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtValidity.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtAssignment.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				txtMessage.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				label11.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				btnExchangeBalance.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				lbBank.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				lbBroker.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				lbSelfTrade.Font = new System.Drawing.Font("Tahoma", 8.25F * float.Parse(Const.VELTEVEL_MANAGE_SCALE), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
		}
		#endregion

		#region ViewOrderInput.cs copyfrom ViewOrderInputHKF2(property uiGroupBox8)
		/// <summary>
		/// Returns true for every code, so any caller of this override handles each exchange as a
		/// local market.
		/// </summary>
		protected override bool isLocalMarket(string a_exchange_code)
		{
			return true;
		}

		#endregion

		#region Dispose

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component is now managed by the UIManager, and should not be disposed of here.
			// Rather, the UIManager will call the Dispose() method.
			if (disposing) {  }
			// Passes through to the base for both disposing and finalizer calls; the empty branch
			// releases nothing of this class's own.
			base.Dispose(disposing);
		}
		#endregion
		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{


		}
		#endregion
	}
}
