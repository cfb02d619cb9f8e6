namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputConditionBullBear
	{
		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rbBuy = new lib.ui.control.UIRadioButton();
			this.rbSell = new lib.ui.control.UIRadioButton();
			this.lblProfit = new lib.ui.control.UILabel();
			this.txtProfit = new obmeno.ui.sp.SPNumericBox();
			this.lblLoss = new lib.ui.control.UILabel();
			this.txtLoss = new obmeno.ui.sp.SPNumericBox();
			this.txtLossTor = new obmeno.ui.sp.SPNumericBox();
			this.SuspendLayout();
			// 
			// rbBuy
			// 
			this.rbBuy.Location = new System.Drawing.Point(3, 3);
			this.rbBuy.Name = "rbBuy";
			this.rbBuy.Size = new System.Drawing.Size(150, 21);
			this.rbBuy.Text = "=SP.Condition.Bull";
			this.rbBuy.Checked = true;
			// 
			// rbSell
			// 
			this.rbSell.Location = new System.Drawing.Point(3, 27);
			this.rbSell.Name = "rbSell";
			this.rbSell.Size = new System.Drawing.Size(150, 21);
			this.rbSell.Text = "=SP.Condition.Bear";
			// 
			// lblProfit
			// 
			this.lblProfit.Location = new System.Drawing.Point(3, 51);
			this.lblProfit.Name = "lblProfit";
			this.lblProfit.Size = new System.Drawing.Size(150, 21);
			this.lblProfit.Text = "=SP.Condition.Profit";
			// 
			// txtProfit
			// 
			this.txtProfit.Location = new System.Drawing.Point(3, 75);
			this.txtProfit.Name = "txtProfit";
			this.txtProfit.Size = new System.Drawing.Size(150, 21);
			// 
			// lblLoss
			// 
			this.lblLoss.Location = new System.Drawing.Point(3, 99);
			this.lblLoss.Name = "lblLoss";
			this.lblLoss.Size = new System.Drawing.Size(150, 21);
			this.lblLoss.Text = "=SP.Condition.Loss";
			// 
			// txtLoss
			// 
			this.txtLoss.Location = new System.Drawing.Point(3, 123);
			this.txtLoss.Name = "txtLoss";
			this.txtLoss.Size = new System.Drawing.Size(150, 21);
			// 
			// txtLossTor
			// 
			this.txtLossTor.Location = new System.Drawing.Point(3, 147);
			this.txtLossTor.Name = "txtLossTor";
			this.txtLossTor.Size = new System.Drawing.Size(150, 21);
			// 
			// ViewSPOrderInputConditionBullBear
			// 
			this.Controls.Add(this.txtLossTor);
			this.Controls.Add(this.txtLoss);
			this.Controls.Add(this.lblLoss);
			this.Controls.Add(this.txtProfit);
			this.Controls.Add(this.lblProfit);
			this.Controls.Add(this.rbSell);
			this.Controls.Add(this.rbBuy);
			this.Name = "ViewSPOrderInputConditionBullBear";
			this.Size = new System.Drawing.Size(160, 171);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UIRadioButton rbBuy;
		internal lib.ui.control.UIRadioButton rbSell;
		private lib.ui.control.UILabel lblProfit;
		internal obmeno.ui.sp.SPNumericBox txtProfit;
		private lib.ui.control.UILabel lblLoss;
		internal obmeno.ui.sp.SPNumericBox txtLoss;
		internal obmeno.ui.sp.SPNumericBox txtLossTor;
	}
}
