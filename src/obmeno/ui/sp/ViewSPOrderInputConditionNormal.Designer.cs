namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputConditionNormal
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
			this.gbPrice = new lib.ui.control.UIGroupBox();
			this.cbTrigger = new lib.ui.control.UICheckBox();
			this.txtPrice = new obmeno.ui.sp.SPNumericBox();
			this.SuspendLayout();
			// 
			// gbPrice
			// 
			this.gbPrice.Location = new System.Drawing.Point(3, 3);
			this.gbPrice.Name = "gbPrice";
			this.gbPrice.Size = new System.Drawing.Size(150, 70);
			this.gbPrice.Text = "=SP.Condition.Trigger";
			this.gbPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.gbPrice_Paint);
			// 
			// cbTrigger
			// 
			this.cbTrigger.Location = new System.Drawing.Point(6, 18);
			this.cbTrigger.Name = "cbTrigger";
			this.cbTrigger.Size = new System.Drawing.Size(130, 20);
			this.cbTrigger.Text = "=SP.Condition.AO";
			this.cbTrigger.CheckedChanged += new System.EventHandler(this.cbTrigger_CheckedChanged);
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(6, 40);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(130, 21);
			this.txtPrice.Enabled = false;
			// 
			// ViewSPOrderInputConditionNormal
			// 
			this.gbPrice.Controls.Add(this.txtPrice);
			this.gbPrice.Controls.Add(this.cbTrigger);
			this.Controls.Add(this.gbPrice);
			this.Name = "ViewSPOrderInputConditionNormal";
			this.Size = new System.Drawing.Size(160, 76);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UIGroupBox gbPrice;
		internal lib.ui.control.UICheckBox cbTrigger;
		internal obmeno.ui.sp.SPNumericBox txtPrice;
	}
}
