using System;
using System.Drawing;
using System.Windows.Forms;

using obmeno.info;
using obmeno.veltevel.oapi;

using lib.info;
using lib.util;
using lib.service;
using lib.ui.control;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The dialog that sends a quote request for one product code to the exchange, through the
	/// server's OAPI controller. The price quote list and the option master open it on the product
	/// that has focus.
	/// </summary>
	public class ViewSPQuoteRequest : Form
	{
		private UILabel lblProduct;
		private UITextBox txtProduct;
		private UIButton btnSend;
		private UIButton btnCancel;

		public ViewSPQuoteRequest()
		{
			InitializeComponent();
			this.Text = ClientInfo.msg("ViewPriceQuoteSummary.QuoteRequest");
			this.lblProduct.Text = ClientInfo.msg("Product");
			this.btnSend.Text = ClientInfo.msg("Btn.OK");
			this.btnCancel.Text = ClientInfo.msg("Btn.Cancel");
		}

		#region business code
		public void setProduct(string a_product_code)
		{
			this.txtProduct.Text = a_product_code;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			try
			{
				if (Library.isEmpty(this.txtProduct.Text))
				{
					throw new lib.exception.AppException("Error.NotFound", "=Product");
				}
				IOAPIController l_oapi = (IOAPIController)ObjectRepository.getServerService(MTSServiceNames.OAPIController);
				l_oapi.sendQuoteRequest(this.txtProduct.Text);
				ClientLib.showMessage(this, ClientInfo.msg("Msg.ActionCompleted", "=ViewPriceQuoteSummary.QuoteRequest"));
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region designer code
		private void InitializeComponent()
		{
			this.lblProduct = new UILabel();
			this.txtProduct = new UITextBox();
			this.btnSend = new UIButton();
			this.btnCancel = new UIButton();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new Point(12, 15);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new Size(70, 20);
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new Point(88, 12);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new Size(150, 20);
			// 
			// btnSend
			// 
			this.btnSend.Location = new Point(82, 45);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new Size(75, 25);
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new Point(163, 45);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// ViewSPQuoteRequest
			// 
			this.AcceptButton = this.btnSend;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(252, 82);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewSPQuoteRequest";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
