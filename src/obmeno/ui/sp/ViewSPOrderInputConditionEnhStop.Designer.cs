namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputConditionEnhStop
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
			this.gbBS = new lib.ui.control.UIGroupBox();
			this.rbBuy = new lib.ui.control.UIRadioButton();
			this.rbSell = new lib.ui.control.UIRadioButton();
			this.lblStop = new lib.ui.control.UILabel();
			this.txtStop = new obmeno.ui.sp.SPNumericBox();
			this.gbTrailingStop = new lib.ui.control.UIGroupBox();
			this.cbTrailingStop = new lib.ui.control.UICheckBox();
			this.txtTolar = new obmeno.ui.sp.SPNumericBox();
			this.SuspendLayout();
			// 
			// gbBS
			// 
			this.gbBS.Location = new System.Drawing.Point(3, 3);
			this.gbBS.Name = "gbBS";
			this.gbBS.Size = new System.Drawing.Size(150, 45);
			this.gbBS.Paint += new System.Windows.Forms.PaintEventHandler(this.gbBS_Paint);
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
			// lblStop
			// 
			this.lblStop.Location = new System.Drawing.Point(3, 51);
			this.lblStop.Name = "lblStop";
			this.lblStop.Size = new System.Drawing.Size(150, 21);
			this.lblStop.Text = "=SP.Condition.Stop";
			// 
			// txtStop
			// 
			this.txtStop.Location = new System.Drawing.Point(3, 75);
			this.txtStop.Name = "txtStop";
			this.txtStop.Size = new System.Drawing.Size(150, 21);
			// 
			// gbTrailingStop
			// 
			this.gbTrailingStop.Location = new System.Drawing.Point(3, 99);
			this.gbTrailingStop.Name = "gbTrailingStop";
			this.gbTrailingStop.Size = new System.Drawing.Size(150, 70);
			this.gbTrailingStop.Paint += new System.Windows.Forms.PaintEventHandler(this.gbTrailingStop_Paint);
			// 
			// cbTrailingStop
			// 
			this.cbTrailingStop.Location = new System.Drawing.Point(6, 16);
			this.cbTrailingStop.Name = "cbTrailingStop";
			this.cbTrailingStop.Size = new System.Drawing.Size(130, 20);
			this.cbTrailingStop.Text = "=SP.Condition.TrailingStop";
			// 
			// txtTolar
			// 
			this.txtTolar.Location = new System.Drawing.Point(6, 40);
			this.txtTolar.Name = "txtTolar";
			this.txtTolar.Size = new System.Drawing.Size(130, 21);
			this.txtTolar.Enabled = false;
			// 
			// ViewSPOrderInputConditionEnhStop
			// 
			this.gbTrailingStop.Controls.Add(this.txtTolar);
			this.gbTrailingStop.Controls.Add(this.cbTrailingStop);
			this.Controls.Add(this.gbTrailingStop);
			this.Controls.Add(this.txtStop);
			this.Controls.Add(this.lblStop);
			this.gbBS.Controls.Add(this.rbSell);
			this.gbBS.Controls.Add(this.rbBuy);
			this.Controls.Add(this.gbBS);
			this.Name = "ViewSPOrderInputConditionEnhStop";
			this.Size = new System.Drawing.Size(160, 172);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UIGroupBox gbBS;
		internal lib.ui.control.UIRadioButton rbBuy;
		internal lib.ui.control.UIRadioButton rbSell;
		private lib.ui.control.UILabel lblStop;
		internal obmeno.ui.sp.SPNumericBox txtStop;
		internal lib.ui.control.UIGroupBox gbTrailingStop;
		internal lib.ui.control.UICheckBox cbTrailingStop;
		internal obmeno.ui.sp.SPNumericBox txtTolar;
	}
}
