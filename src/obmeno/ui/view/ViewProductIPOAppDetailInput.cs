/*
 * Input form for one IPO application row. InitializeComponent hooks ProtectKeyFields, BeforeOK and
 * DataRowChanged. initializeUI returns early until the main form exists. Quantity entry is checked
 * with the server in Validating before Validated fires. Changes to ratio or interest rate call
 * changeStatus only when a quantity choice is selected. ViewProductIPOAppDetailInput2 derives from
 * this form and overrides BeforeOK.
 */
using System;
using System.Windows.Forms;
using lib.util;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.ui;
using lib.ui.app;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;
using System.ComponentModel;

using obmeno.ui;
using obmeno.common.appsrv;
using obmeno.common.model;

namespace obmeno.ui.view
{
	public partial class ViewProductIPOAppDetailInput : UIDetailDataRowInputView
	{
		public ViewProductIPOAppDetailInput()
			: base()
		{
			InitializeComponent();
		}

		private void init()
		{
		}

		private void ViewProductIPOAppDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Re-enables the quantity/price group and broker application buttons before OK. The
		/// override in ViewProductIPOAppDetailInput2 does not call this, so those buttons are not
		/// re-enabled there.
		/// </summary>
		protected virtual void ViewProductIPOAppDetailInput_BeforeOK(object sender, EventArgs e)
		{
			btnGrpQtyPrice.Enabled = true;
			btnBrokerApp.Enabled = true;
			
			
		}
		private void ViewProductIPOAppDetailInput_DataRowChanged(object sender, EventArgs e)
		{
		}


		#region calculating 清算方法计算

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void calcLoan()
		{
		}

		private void calcCharge()
		{
		}

		private void calcInterest()
		{
		}

		private void calcAmount()
		{
		}

		#endregion calculating 清算方法计算


		public override void initializeUI()
		{
			base.initializeUI();
			// The base setup always runs; anything after this check waits for the main form.
			if (MainForm.IsMainFormInitialized() == false) return;
			
		}

		private void btnBrokerApp_Click(object sender, EventArgs e)
		{
		}
		

		#region
		/// <summary>
		/// The quantity is parsed with int.Parse, so blank or non-numeric text throws and lands in
		/// the generic catch. The server's result code "0" accepts the value. Any other code shows
		/// the server's tag4 message. Every rejection or error sets e.Cancel, which keeps focus in
		/// the box and stops Validated from firing.
		/// </summary>
		private void txtQty_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				foe.business.appservices.AppSrvMethodResult result
					= foe.business.appservices.ViewClientAccProductAppClass.checkCpAppQty(int.Parse(this.txtQty.ValueText));
				if (!result.rs.ToString().Equals("0"))
				{
					MsgBox.ShowError(result.tag4.ToString());
					e.Cancel = true;
				}
			}
			catch (AppException ex)
			{
				MsgBox.ShowError(ex.errorMessage, ex);
				e.Cancel = true;
			}
			catch (Exception ex2)
			{
				MsgBox.ShowError(ex2);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs only after Validating accepted the quantity.
		/// </summary>
		private void txtQty_Validated(object sender, EventArgs e)
		{
			this.recalcSubApps();
		}

		private void txtRatio_TextChanged(object sender, EventArgs e)
		{
			// SelectedIndex -1 means no quantity choice is selected, so no status change is made.
			if (this.comboQty.SelectedIndex != -1) this.changeStatus();
		}

		private void txtInterestRate_TextChanged(object sender, EventArgs e)
		{
			if (this.comboQty.SelectedIndex != -1) this.changeStatus();
		}

		private void txtAmt_TextChanged(object sender, EventArgs e)
		{
		}

		private void comboQty_ValueChanged(object sender, EventArgs e)
		{
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
		}

		private void txtCcy_Validated(object sender, EventArgs e)
		{
		}

		private void txtAppAmt_TextChanged(object sender, EventArgs e)
		{
		}

		private void alterInterestRate()
		{
		}

		/// <summary>
		/// check phone password by it cacc ,is it valid
		/// </summary>
		/// <returns>password</returns>
		private string checkPhonePassword()
		{
			return null;
		}

		/// <summary>
		/// 取出有電話密碼的下單帳號
		/// </summary>
		/// <returns>password</returns>
		private string getValidPhonePasswordCacc()
		{
			return null;
		}

		/// <summary>
		/// The account id argument is not used; this re-runs initializeUI and shows any exception
		/// in a message box.
		/// </summary>
		public void setClientAcc(string a_cacc_id)
		{
			try
			{
				this.initializeUI();				
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
			}

		}

		/// <summary>
		/// 重算各檔
		/// </summary>
		private void recalcSubApps()
		{
			
		}
		#endregion
		private void chkBrokerClient_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void AlterIPOCalc()
		{
			
		}

		private bool isEnableIPOCacc()
		{
			return true;
		}

		private bool isEffective(object start_date, object expiry_date)
		{
			return true;
		}

		private void txtRatio_Validated(object sender, EventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewProductIPOAppDetailInput
			// 
			this.ProtectKeyFields += this.ViewProductIPOAppDetailInput_ProtectKeyFields;
			this.BeforeOK += this.ViewProductIPOAppDetailInput_BeforeOK;
			this.DataRowChanged += this.ViewProductIPOAppDetailInput_DataRowChanged;
			this.ResumeLayout(false);
		}
	}
}
