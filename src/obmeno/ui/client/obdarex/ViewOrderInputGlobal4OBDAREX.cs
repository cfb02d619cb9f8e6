using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace obmeno.ui.client.obdarex
{
	public class ViewOrderInputGlobal4OBDAREX : ViewOrderInputGlobal
	{
		public ViewOrderInputGlobal4OBDAREX() : base()
		{
			InitializeComponent();
		}

		#region Handle for Product and Exchange Mask

		/// <summary>
		/// Handle for Product Mask, If it is clicked, it will send an message to NewOrderPanel 
		/// and NewOrderPanel will handle the message
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbLockProduct_CheckedChanged(object sender, EventArgs e)
		{
			if (this.cbLockProduct.Checked)
			{
				if (OnMaskLockProduct != null)
				{
					OnMaskLockProduct(sender, e);
				}
			}
			else
			{
				if (OnUnmaskLockProduct != null)
				{
					OnUnmaskLockProduct(sender, e);
				}
			}
		}

		/// <summary>
		/// Handle for Exchange Mask, If it is clicked, it will send an message to NewOrderPanel 
		/// and NewOrderPanel will handle the message
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbLockExchange_CheckedChanged(object sender, EventArgs e)
		{
			if (this.cbLockExchange.Checked)
			{
				if (OnMaskLockExchange != null)
				{
					OnMaskLockExchange(sender, e);
				}
			}
			else
			{
				if (OnUnmaskLockExchange != null)
				{
					OnUnmaskLockExchange(sender, e);
				}
			}
		}
		#endregion
		#region Set Color (B/S)
		/// <summary>
		/// Setting the Background color depend on BUY or SELL
		/// </summary>
		/// <param name="a_bs"></param>
		override protected void setBSColor(string a_bs)
		{
			// Any value other than the buy code, including null, gets the sell colour.
			this.panelCondition.BackColor = TDException.dbUntilLastStatus.eTS_BS_BUY.Equals(a_bs) ? Config.BUY_PANEL_COLOR : Config.SELL_PANEL_COLOR;
		}
		#endregion


		private void viewOrderInputCondition_Load(object sender, EventArgs e)
		{
			// The numerator field is shown and placed in the tab order only when the app config
			// switch equals FLAG_Y. Otherwise it is hidden and disabled.
			if( appParam.getAppConfigValue( Data.APP_CONFIG_SWITCH_NUMERATOR ).Equals( FLAG_Y ))
			{
				includeNumeratorField(lib.ui.util.UIAppearance.REGION_CONDITION);
				txtNumerator.setTabOrder(39);
			}
			else
				txtNumerator.Visible = txtNumerator.Enabled = false;

		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewOrderInputGlobal4OBDAREX
			// 
			this.Load += new System.EventHandler(this.viewOrderInputCondition_Load);

		}
		#endregion
	}
}
