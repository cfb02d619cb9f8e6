namespace obmeno.ui
{
	partial class ViewBondOrderAmend
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private lib.streaming.BroadcastSender broadcast_sender;
		private System.Windows.Forms.Label lblOrderNo;
		private lib.ui.control.UITextBox txtOrderNo;
		private System.Windows.Forms.Label lblQty;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblAmount;
		private lib.ui.control.UINumericTextBox txtQty;
		private lib.ui.control.UINumericTextBox txtPrice;
		private lib.ui.control.UINumericTextBox txtAmount;
		private lib.ui.control.UIButton btnUpdate;
		private lib.ui.control.UIButton btnCancel;
		private lib.ui.control.UIButton btnExit;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.broadcast_sender = new lib.streaming.BroadcastSender(this.components);
			this.lblOrderNo = new System.Windows.Forms.Label();
			this.txtOrderNo = new lib.ui.control.UITextBox();
			this.lblQty = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtQty = new lib.ui.control.UINumericTextBox();
			this.txtPrice = new lib.ui.control.UINumericTextBox();
			this.txtAmount = new lib.ui.control.UINumericTextBox();
			this.btnUpdate = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.btnExit = new lib.ui.control.UIButton();
			this.SuspendLayout();
			// 
			// lblOrderNo
			// 
			this.lblOrderNo.Location = new System.Drawing.Point(8, 12);
			this.lblOrderNo.Name = "lblOrderNo";
			this.lblOrderNo.Size = new System.Drawing.Size(80, 20);
			this.lblOrderNo.Text = "Order No";
			// 
			// txtOrderNo
			// 
			this.txtOrderNo.Location = new System.Drawing.Point(96, 10);
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.Size = new System.Drawing.Size(120, 20);
			this.txtOrderNo.Validated += new System.EventHandler(this.txtOrderNo_Validated);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(8, 38);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(80, 20);
			this.lblQty.Text = "Nominal";
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(96, 36);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(120, 20);
			this.txtQty.TabIndex = 0;
			this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(8, 64);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(80, 20);
			this.lblPrice.Text = "Price";
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(96, 62);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(120, 20);
			this.txtPrice.TabIndex = 1;
			this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(8, 90);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(80, 20);
			this.lblAmount.Text = "Amount";
			// 
			// txtAmount
			// 
			this.txtAmount.Enabled = false;
			this.txtAmount.Location = new System.Drawing.Point(96, 88);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(120, 20);
			this.txtAmount.TabIndex = 2;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(8, 122);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(64, 24);
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(80, 122);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(152, 122);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(64, 24);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// ViewBondOrderAmend
			// 
			this.Controls.Add(this.lblOrderNo);
			this.Controls.Add(this.txtOrderNo);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnExit);
			this.Name = "ViewBondOrderAmend";
			this.Size = new System.Drawing.Size(232, 158);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
