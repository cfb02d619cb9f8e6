namespace obmeno.ui.sp
{
	partial class ViewSPOrderInputCondtion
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
			this.cboCondition = new obmeno.ui.sp.SPConditionCombo();
			this.txtCond = new obmeno.ui.sp.SPConditionCombo();
			this.spOrderInputConditionNormal1 = new obmeno.ui.sp.ViewSPOrderInputConditionNormal();
			this.spOrderInputConditionTimeToSend1 = new obmeno.ui.sp.ViewSPOrderInputConditionTimeToSend();
			this.spOrderInputConditionBullBear1 = new obmeno.ui.sp.ViewSPOrderInputConditionBullBear();
			this.spOrderInputConditionEnhStop1 = new obmeno.ui.sp.ViewSPOrderInputConditionEnhStop();
			this.spOrderInputConditionOCO1 = new obmeno.ui.sp.ViewSPOrderInputConditionOCO();
			this.SuspendLayout();
			// 
			// cboCondition
			// 
			this.cboCondition.Location = new System.Drawing.Point(3, 3);
			this.cboCondition.Name = "cboCondition";
			this.cboCondition.Size = new System.Drawing.Size(150, 21);
			this.cboCondition.Visible = false;
			// 
			// txtCond
			// 
			this.txtCond.Location = new System.Drawing.Point(3, 27);
			this.txtCond.Name = "txtCond";
			this.txtCond.Size = new System.Drawing.Size(150, 21);
			// 
			// spOrderInputConditionNormal1
			// 
			this.spOrderInputConditionNormal1.Location = new System.Drawing.Point(0, 27);
			this.spOrderInputConditionNormal1.Name = "spOrderInputConditionNormal1";
			this.spOrderInputConditionNormal1.Size = new System.Drawing.Size(155, 110);
			// 
			// spOrderInputConditionTimeToSend1
			// 
			this.spOrderInputConditionTimeToSend1.Location = new System.Drawing.Point(0, 27);
			this.spOrderInputConditionTimeToSend1.Name = "spOrderInputConditionTimeToSend1";
			this.spOrderInputConditionTimeToSend1.Size = new System.Drawing.Size(155, 110);
			this.spOrderInputConditionTimeToSend1.Visible = false;
			// 
			// spOrderInputConditionBullBear1
			// 
			this.spOrderInputConditionBullBear1.Location = new System.Drawing.Point(0, 27);
			this.spOrderInputConditionBullBear1.Name = "spOrderInputConditionBullBear1";
			this.spOrderInputConditionBullBear1.Size = new System.Drawing.Size(155, 110);
			this.spOrderInputConditionBullBear1.Visible = false;
			// 
			// spOrderInputConditionEnhStop1
			// 
			this.spOrderInputConditionEnhStop1.Location = new System.Drawing.Point(0, 27);
			this.spOrderInputConditionEnhStop1.Name = "spOrderInputConditionEnhStop1";
			this.spOrderInputConditionEnhStop1.Size = new System.Drawing.Size(155, 110);
			this.spOrderInputConditionEnhStop1.Visible = false;
			// 
			// spOrderInputConditionOCO1
			// 
			this.spOrderInputConditionOCO1.Location = new System.Drawing.Point(0, 27);
			this.spOrderInputConditionOCO1.Name = "spOrderInputConditionOCO1";
			this.spOrderInputConditionOCO1.Size = new System.Drawing.Size(155, 110);
			this.spOrderInputConditionOCO1.Visible = false;
			// the panels work on a blank product until one is chosen
			System.Data.DataRow l_noProduct = new obmeno.SPProductInfoTable().NewRow();
			this.spOrderInputConditionNormal1.productInfoRow = l_noProduct;
			this.spOrderInputConditionTimeToSend1.productInfoRow = l_noProduct;
			this.spOrderInputConditionBullBear1.productInfoRow = l_noProduct;
			this.spOrderInputConditionEnhStop1.productInfoRow = l_noProduct;
			this.spOrderInputConditionOCO1.productInfoRow = l_noProduct;
			// 
			// ViewSPOrderInputCondtion
			// 
			this.Controls.Add(this.spOrderInputConditionOCO1);
			this.Controls.Add(this.spOrderInputConditionEnhStop1);
			this.Controls.Add(this.spOrderInputConditionBullBear1);
			this.Controls.Add(this.spOrderInputConditionTimeToSend1);
			this.Controls.Add(this.spOrderInputConditionNormal1);
			this.Controls.Add(this.txtCond);
			this.Controls.Add(this.cboCondition);
			this.Name = "ViewSPOrderInputCondtion";
			this.Size = new System.Drawing.Size(160, 60);
			this.ResumeLayout(false);
		}
		#endregion

		internal obmeno.ui.sp.SPConditionCombo cboCondition;
		internal obmeno.ui.sp.SPConditionCombo txtCond;
		internal obmeno.ui.sp.ViewSPOrderInputConditionNormal spOrderInputConditionNormal1;
		internal obmeno.ui.sp.ViewSPOrderInputConditionTimeToSend spOrderInputConditionTimeToSend1;
		internal obmeno.ui.sp.ViewSPOrderInputConditionBullBear spOrderInputConditionBullBear1;
		internal obmeno.ui.sp.ViewSPOrderInputConditionEnhStop spOrderInputConditionEnhStop1;
		internal obmeno.ui.sp.ViewSPOrderInputConditionOCO spOrderInputConditionOCO1;
	}
}
