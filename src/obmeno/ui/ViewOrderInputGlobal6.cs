/*
 * Customises the ViewOrderInputGlobal order ticket. After the base setup, initializeUI makes the
 * frozen-until field read-only, centres two text fields, makes the product lookup show code and
 * short name while keeping product_code as its value, and hooks product leave, mouse-up and focus
 * handlers. When the default client account mode is ByLastUsed it also hides the account
 * description box and, once the account field validates, reports a selection change for txtCacc.
 * Order sending defers to the base, and the T+1 session hook is overridden with an empty body.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.core;
using lib.client;
using lib.util;
using obmeno.order;
using obmeno.data;
using obmeno.config;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInput6.
	/// </summary>
	public class ViewOrderInputGlobal6 : ViewOrderInputGlobal
	{
		public ViewOrderInputGlobal6() : base()
		{
		}

		public override void initializeUI()
		{
			// The base setup runs first, so the settings below override whatever it applied.
			base.initializeUI();
			txtScreenFrozenUntil.Readonly = true;
			nTxtExpDate.Control.Position = UIGridControl.TextPosition.Center;
			nTxtScreenFrozenUntil.Control.Position = UIGridControl.TextPosition.Center;
			txtProduct.DisplayValueMeberList = new String[] { "product_code", "product_short_name" };

			txtProduct.ValueMember = "product_code";

			txtProduct.Leave += new EventHandler(txtProduct_Leave);
			
			txtProduct.MouseUp += new MouseEventHandler(txtProduct_MouseUp);
			txtProduct.GotFocus += new EventHandler(txtProduct_GotFocus);
			
			if (ConfigUtil.DefaultCaccMode == DefaultCaccModeType.ByLastUsed)
			{
				#region Hide Client Account Code Description Textbox
				//R100 5612 Hide Client Account Code Description
				tlpCacc.ColumnStyles[0].SizeType = SizeType.Percent;
				// With 96 and 4 percent the account code box takes almost the whole row, and the
				// description column shrinks to a sliver.
				tlpCacc.ColumnStyles[0].Width = 96;
				tlpCacc.ColumnStyles[1].SizeType = SizeType.Percent;
				tlpCacc.ColumnStyles[1].Width = 4;				
				txtCaccDesc.Visible = false;

				txtCacc.Validated += new EventHandler(this.txtCacc_Validated);
				#endregion
			}

		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewOrderInputGlobal6
			// 
			this.Name = "ViewOrderInputGlobal6";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			base.sendOrderBefore(a_info);
		}
		#region Selection Change Handling - T+1 Base
		/// <summary>
		/// Empty override: no T+1 session is set when the account selection changes.
		/// </summary>
		protected override void setT1Session(string a_client_acc_id)
		{
		}
		#endregion
		#region SearchInputRef - To auto link to last input field or stay at txtCacc
		private void txtCacc_Validated(object sender, EventArgs e)
		{
			OrderInputSelectionChanged(true, txtCacc);
		}
		#endregion
	}
}
