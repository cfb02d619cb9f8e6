using System;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.util;
using lib.exception;
using lib.ui.control;
using obmeno.info;

namespace obmeno.ui
{
	/// <summary>
	/// The dialog of the trade allocation that asks for the client account to allocate to and,
	/// for a single trade, the quantity.
	/// </summary>
	public class ViewClientAccTradeAllocTo : lib.ui.control.UIView
	{
		#region fields
		private System.Windows.Forms.Label lblInfo;
		private lib.ui.control.UILabel lblClientAcc;
		private lib.ui.control.UITextBox txtClientAcc;
		private lib.ui.control.UILabel lblQty;
		private lib.ui.control.UINumericTextBox txtQty;
		private lib.ui.control.UIButton btnOK;
		private lib.ui.control.UIButton btnCancel;
		private DataRow m_client_acc;
		#endregion

		#region Initialization
		public ViewClientAccTradeAllocTo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblClientAcc = new lib.ui.control.UILabel();
			this.txtClientAcc = new lib.ui.control.UITextBox();
			this.lblQty = new lib.ui.control.UILabel();
			this.txtQty = new lib.ui.control.UINumericTextBox();
			this.btnOK = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.SuspendLayout();
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(304, 20);
			this.lblClientAcc.Location = new System.Drawing.Point(8, 36);
			this.lblClientAcc.Name = "lblClientAcc";
			this.lblClientAcc.Size = new System.Drawing.Size(96, 20);
			this.lblClientAcc.Text = "=ClientAcc";
			this.txtClientAcc.Location = new System.Drawing.Point(112, 36);
			this.txtClientAcc.Name = "txtClientAcc";
			this.txtClientAcc.Size = new System.Drawing.Size(120, 20);
			this.lblQty.Location = new System.Drawing.Point(8, 64);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(96, 20);
			this.lblQty.Text = "=Qty";
			this.txtQty.Location = new System.Drawing.Point(112, 64);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(120, 20);
			this.btnOK.Location = new System.Drawing.Point(144, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "=Btn.OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(232, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblClientAcc);
			this.Controls.Add(this.txtClientAcc);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "ViewClientAccTradeAllocTo";
			this.Size = new System.Drawing.Size(320, 128);
			this.Text = "=TradeAllocTo";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ResumeLayout(false);
		}
		#endregion

		#region methods
		/// <summary>
		/// a_info: the selected trade, shown on top (none for several trades); a_show_qty: the
		/// quantity is asked for, preset to a_qty.
		/// </summary>
		public void init(string a_info, bool a_show_qty, decimal a_qty)
		{
			this.lblInfo.Text = a_info;
			this.lblQty.Visible = a_show_qty;
			this.txtQty.Visible = a_show_qty;
			this.txtQty.setNumber(a_qty);
		}

		/// <summary>The client account chosen (table client_acc).</summary>
		public DataRow getClientAccInfo()
		{
			return m_client_acc;
		}

		public decimal getQty()
		{
			return this.txtQty.getValue();
		}
		#endregion

		#region events
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				m_client_acc = MTSClientInfo.getClientAccById(this.txtClientAcc.Text.Trim());
				if (m_client_acc == null)
				{
					throw new AppException("Error.ClientAccNotFound", this.txtClientAcc.Text);
				}
				closeWindow(DialogResult.OK);
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			closeWindow(DialogResult.Cancel);
		}
		#endregion
	}
}
