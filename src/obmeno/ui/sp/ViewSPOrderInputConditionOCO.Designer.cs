namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputConditionOCO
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
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.rbBuy = new lib.ui.control.UIRadioButton();
			this.rbSell = new lib.ui.control.UIRadioButton();
			this.lblOcoPrice = new lib.ui.control.UILabel();
			this.txtOcoPrice = new obmeno.ui.sp.SPNumericBox();
			this.lblStop = new lib.ui.control.UILabel();
			this.txtStop = new obmeno.ui.sp.SPNumericBox();
			this.lblTolar = new lib.ui.control.UILabel();
			this.txtTolar = new obmeno.ui.sp.SPNumericBox();
			this.txtPrice = new obmeno.ui.sp.SPNumericBox();
			this.SuspendLayout();
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Location = new System.Drawing.Point(3, 3);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(150, 45);
			this.uiGroupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.uiGroupBox1_Paint);
			// 
			// rbBuy
			// 
			this.rbBuy.Location = new System.Drawing.Point(6, 16);
			this.rbBuy.Name = "rbBuy";
			this.rbBuy.Size = new System.Drawing.Size(65, 20);
			this.rbBuy.Text = "=Lookup.B/S.B";
			this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBuy_CheckedChanged);
			// 
			// rbSell
			// 
			this.rbSell.Location = new System.Drawing.Point(75, 16);
			this.rbSell.Name = "rbSell";
			this.rbSell.Size = new System.Drawing.Size(65, 20);
			this.rbSell.Text = "=Lookup.B/S.S";
			this.rbSell.CheckedChanged += new System.EventHandler(this.rbSell_CheckedChanged);
			// 
			// lblOcoPrice
			// 
			this.lblOcoPrice.Location = new System.Drawing.Point(3, 51);
			this.lblOcoPrice.Name = "lblOcoPrice";
			this.lblOcoPrice.Size = new System.Drawing.Size(150, 21);
			this.lblOcoPrice.Text = "=SP.Condition.OCOPrice";
			// 
			// txtOcoPrice
			// 
			this.txtOcoPrice.Location = new System.Drawing.Point(3, 75);
			this.txtOcoPrice.Name = "txtOcoPrice";
			this.txtOcoPrice.Size = new System.Drawing.Size(150, 21);
			// 
			// lblStop
			// 
			this.lblStop.Location = new System.Drawing.Point(3, 99);
			this.lblStop.Name = "lblStop";
			this.lblStop.Size = new System.Drawing.Size(150, 21);
			this.lblStop.Text = "=SP.Condition.Stop";
			// 
			// txtStop
			// 
			this.txtStop.Location = new System.Drawing.Point(3, 123);
			this.txtStop.Name = "txtStop";
			this.txtStop.Size = new System.Drawing.Size(150, 21);
			this.txtStop.TextChanged += new System.EventHandler(this.txtStop_TextChanged);
			// 
			// lblTolar
			// 
			this.lblTolar.Location = new System.Drawing.Point(3, 147);
			this.lblTolar.Name = "lblTolar";
			this.lblTolar.Size = new System.Drawing.Size(150, 21);
			this.lblTolar.Text = "=SP.Condition.Tolerance";
			// 
			// txtTolar
			// 
			this.txtTolar.Location = new System.Drawing.Point(3, 171);
			this.txtTolar.Name = "txtTolar";
			this.txtTolar.Size = new System.Drawing.Size(150, 21);
			this.txtTolar.TextChanged += new System.EventHandler(this.txtTolar_TextChanged);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(3, 195);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(150, 21);
			this.txtPrice.ReadOnly = true;
			// 
			// ViewSPOrderInputConditionOCO
			// 
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.txtTolar);
			this.Controls.Add(this.lblTolar);
			this.Controls.Add(this.txtStop);
			this.Controls.Add(this.lblStop);
			this.Controls.Add(this.txtOcoPrice);
			this.Controls.Add(this.lblOcoPrice);
			this.uiGroupBox1.Controls.Add(this.rbSell);
			this.uiGroupBox1.Controls.Add(this.rbBuy);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "ViewSPOrderInputConditionOCO";
			this.Size = new System.Drawing.Size(160, 219);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UIGroupBox uiGroupBox1;
		internal lib.ui.control.UIRadioButton rbBuy;
		internal lib.ui.control.UIRadioButton rbSell;
		private lib.ui.control.UILabel lblOcoPrice;
		internal obmeno.ui.sp.SPNumericBox txtOcoPrice;
		private lib.ui.control.UILabel lblStop;
		internal obmeno.ui.sp.SPNumericBox txtStop;
		private lib.ui.control.UILabel lblTolar;
		internal obmeno.ui.sp.SPNumericBox txtTolar;
		internal obmeno.ui.sp.SPNumericBox txtPrice;
	}
}
