namespace obmeno.ui.sp
{
	partial class ViewSPOrderUpdate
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
			this.toolBar = new lib.ui.control.UIPanel();
			this.btnUpdate = new lib.ui.control.UIButton();
			this.btnCancel = new lib.ui.control.UIButton();
			this.uiToolBarUpdate = new System.Windows.Forms.ToolBar();
			this.txtCondition = new obmeno.ui.sp.SPConditionCombo();
			this.lblPrice = new lib.ui.control.UILabel();
			this.txtPrice = new obmeno.ui.sp.SPNumericBox();
			this.lblQty = new lib.ui.control.UILabel();
			this.txtQty = new obmeno.ui.sp.SPNumericBox();
			this.lblOrderRoundLot = new lib.ui.control.UILabel();
			this.cboBillType = new obmeno.ui.sp.SPCodeCombo();
			this.cboQtyType = new obmeno.ui.sp.SPCodeCombo();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Location = new System.Drawing.Point(3, 3);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(200, 30);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(3, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(90, 23);
			this.btnUpdate.Text = "=Btn.Update";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(100, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 23);
			this.btnCancel.Text = "=Btn.Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// uiToolBarUpdate
			// 
			this.uiToolBarUpdate.Location = new System.Drawing.Point(3, 36);
			this.uiToolBarUpdate.Name = "uiToolBarUpdate";
			this.uiToolBarUpdate.Size = new System.Drawing.Size(150, 21);
			this.uiToolBarUpdate.Visible = false;
			this.uiToolBarUpdate.Buttons.Add(new System.Windows.Forms.ToolBarButton("=Btn.Update"));
			// 
			// txtCondition
			// 
			this.txtCondition.Location = new System.Drawing.Point(3, 60);
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.Size = new System.Drawing.Size(150, 21);
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(3, 84);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(150, 21);
			this.lblPrice.Text = "=ViewOrderInput.Price";
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(3, 108);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(150, 21);
			// 
			// lblQty
			// 
			this.lblQty.Location = new System.Drawing.Point(3, 132);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(150, 21);
			this.lblQty.Text = "=ViewOrderInput.Qty";
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(3, 156);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(150, 21);
			// 
			// lblOrderRoundLot
			// 
			this.lblOrderRoundLot.Location = new System.Drawing.Point(3, 180);
			this.lblOrderRoundLot.Name = "lblOrderRoundLot";
			this.lblOrderRoundLot.Size = new System.Drawing.Size(150, 21);
			// 
			// cboBillType
			// 
			this.cboBillType.Location = new System.Drawing.Point(3, 204);
			this.cboBillType.Name = "cboBillType";
			this.cboBillType.Size = new System.Drawing.Size(150, 21);
			// 
			// cboQtyType
			// 
			this.cboQtyType.Location = new System.Drawing.Point(3, 228);
			this.cboQtyType.Name = "cboQtyType";
			this.cboQtyType.Size = new System.Drawing.Size(150, 21);
			// 
			// ViewSPOrderUpdate
			// 
			this.Controls.Add(this.cboQtyType);
			this.Controls.Add(this.cboBillType);
			this.Controls.Add(this.lblOrderRoundLot);
			this.Controls.Add(this.txtQty);
			this.Controls.Add(this.lblQty);
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtCondition);
			this.Controls.Add(this.uiToolBarUpdate);
			this.toolBar.Controls.Add(this.btnCancel);
			this.toolBar.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.toolBar);
			this.Name = "ViewSPOrderUpdate";
			this.Size = new System.Drawing.Size(160, 252);
			this.ResumeLayout(false);
		}
		#endregion

		internal lib.ui.control.UIPanel toolBar;
		internal lib.ui.control.UIButton btnUpdate;
		private lib.ui.control.UIButton btnCancel;
		internal System.Windows.Forms.ToolBar uiToolBarUpdate;
		internal obmeno.ui.sp.SPConditionCombo txtCondition;
		private lib.ui.control.UILabel lblPrice;
		internal obmeno.ui.sp.SPNumericBox txtPrice;
		private lib.ui.control.UILabel lblQty;
		internal obmeno.ui.sp.SPNumericBox txtQty;
		internal lib.ui.control.UILabel lblOrderRoundLot;
		internal obmeno.ui.sp.SPCodeCombo cboBillType;
		internal obmeno.ui.sp.SPCodeCombo cboQtyType;
	}
}
