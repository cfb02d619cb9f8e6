/*
 * Edits one movement row in the table cacc_product_move, with remark, type, quantity and price
 * bound to it, while client account and product are picked through lookup controls that stay
 * outside the row. Picking an exchange narrows the product lookup. When the dataset control saves,
 * the save handler joins the row and the lookup values into a movement record, lets a subclass
 * adjust it, then hands it to the trading engine. The clear handler then restores the last type
 * and empties the client box for the next entry.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.data;
using lib.ui.appform;
using lib.ui.control;
using obmeno.order;
using obmeno.info;


namespace obmeno.ui
{
	/// <summary>
	/// Entry form for one product movement; the save hook turns the bound row into a trading engine
	/// call rather than a plain table save.
	/// </summary>
	public class ViewProductMove : UIControlFormView
	{
		/// <summary>
		/// Single edited table; the remark, tran_type, qty and price controls bind to its current
		/// row.
		/// </summary>
		private System.Data.DataTable tableMove;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UILabel uiLabel4;
		/// <summary>
		/// Bound to no column, so the client account reaches the movement only through clientInfo
		/// in the save handler.
		/// </summary>
		private obmeno.control.TextBoxClient txtCacc;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UICombo uiCombo2;
		private obmeno.control.TextBoxQty textBoxQty1;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UICombo txtExchange;
        private lib.ui.control.UILabel uiLabel6;
		/// <summary>
		/// Also unbound; its productInfo supplies the product id at save, and its exchangeCode
		/// follows txtExchange.
		/// </summary>
		protected obmeno.control.TextBoxProduct txtProduct;
		protected obmeno.control.TextBoxPrice txtPrice;
		protected lib.ui.control.UILabel lblPrice;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Remembers the last chosen movement type so a cleared form starts with the same type.
		/// </summary>
		private string defaultType = "Deposit";

		public ViewProductMove()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout uiCombo2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.tableMove = new System.Data.DataTable();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.txtCacc = new obmeno.control.TextBoxClient();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiCombo2 = new lib.ui.control.UICombo();
			this.textBoxQty1 = new obmeno.control.TextBoxQty();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.txtExchange = new lib.ui.control.UICombo();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.txtProduct = new obmeno.control.TextBoxProduct();
			this.txtPrice = new obmeno.control.TextBoxPrice();
			this.lblPrice = new lib.ui.control.UILabel();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableMove)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableMove});
			this.datasetControl.controlKey = "PRODUCT_MOVE";
			this.datasetControl.DataSetClearAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			this.datasetControl.DataSetSaveBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			// 
			// tbOpen
			// 
			this.tbOpen.visible = false;
			// 
			// tbDelete
			// 
			this.tbDelete.visible = false;
			// 
			// tableMove
			// 
			this.tableMove.TableName = "cacc_product_move";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(232, 12);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(296, 23);
			this.uiLabel1.TabIndex = 16;
			this.uiLabel1.Text = "uiLabel1";
			this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(8, 12);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(80, 23);
			this.uiLabel4.TabIndex = 15;
			this.uiLabel4.Text = "=ClientAcc";
			// 
			// txtCacc
			// 
			this.txtCacc.bindingDataMember = "";
			this.txtCacc.labelName = this.uiLabel1;
			this.txtCacc.Location = new System.Drawing.Point(88, 12);
			this.txtCacc.Name = "txtCacc";
			this.txtCacc.Size = new System.Drawing.Size(140, 22);
			this.txtCacc.TabIndex = 14;
			this.txtCacc.Tag = "";
			this.txtCacc.Text = "uiTextBox1";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "remark";
			this.uiTextBox1.bindingDataSource = this.tableMove;
			this.uiTextBox1.Location = new System.Drawing.Point(88, 84);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(440, 22);
			this.uiTextBox1.TabIndex = 17;
			this.uiTextBox1.Text = "uiTextBox1";
			this.uiTextBox1.Value = "uiTextBox1";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 84);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(80, 23);
			this.uiLabel2.TabIndex = 18;
			this.uiLabel2.Text = "=Remark";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 60);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(80, 23);
			this.uiLabel3.TabIndex = 19;
			this.uiLabel3.Text = "=Qty";
			// 
			// uiCombo2
			// 
			this.uiCombo2.BackColor = System.Drawing.SystemColors.Window;
			this.uiCombo2.bindingDataMember = "tran_type";
			this.uiCombo2.bindingDataSource = this.tableMove;
			this.uiCombo2.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.uiCombo2.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
				"ridEXLayoutData>";
			this.uiCombo2.DesignTimeLayout = uiCombo2_DesignTimeLayout;
			this.uiCombo2.DisplayMember = "";
			this.uiCombo2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.uiCombo2.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.uiCombo2.Location = new System.Drawing.Point(88, 60);
			this.uiCombo2.lookupCondition = "MOVE_TYPE";
			this.uiCombo2.lookupKey = "SYS_LOOKUP";
			this.uiCombo2.Name = "uiCombo2";
			this.uiCombo2.setFirstRowDefault = true;
			this.uiCombo2.Size = new System.Drawing.Size(140, 22);
			this.uiCombo2.TabIndex = 22;
			this.uiCombo2.ValueMember = "";
			// 
			// textBoxQty1
			// 
			this.textBoxQty1.bindingDataMember = "qty";
			this.textBoxQty1.bindingDataSource = this.tableMove;
			this.textBoxQty1.Location = new System.Drawing.Point(232, 60);
			this.textBoxQty1.lotSize = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.textBoxQty1.Name = "textBoxQty1";
			this.textBoxQty1.Size = new System.Drawing.Size(104, 22);
			this.textBoxQty1.TabIndex = 23;
			this.textBoxQty1.Text = "0";
			this.textBoxQty1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.textBoxQty1.WordWrap = false;
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 36);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(80, 23);
			this.uiLabel5.TabIndex = 24;
			this.uiLabel5.Text = "=Product";
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
				"ridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.txtExchange.Location = new System.Drawing.Point(88, 36);
			this.txtExchange.lookupKey = "EXCHANGE";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(140, 22);
			this.txtExchange.TabIndex = 32;
			this.txtExchange.ValueMember = "";
			this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(340, 36);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(188, 23);
			this.uiLabel6.TabIndex = 31;
			this.uiLabel6.Text = "uiLabel6";
			this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// txtProduct
			// 
			this.txtProduct.labelName = this.uiLabel6;
			this.txtProduct.Location = new System.Drawing.Point(232, 36);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(104, 22);
			this.txtProduct.TabIndex = 30;
			this.txtProduct.Tag = "";
			this.txtProduct.Text = "uiTextBox1";
			// 
			// txtPrice
			// 
			this.txtPrice.bindingDataMember = "price";
			this.txtPrice.bindingDataSource = this.tableMove;
			this.txtPrice.Location = new System.Drawing.Point(432, 60);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(96, 22);
			this.txtPrice.TabIndex = 34;
			this.txtPrice.Text = "0";
			this.txtPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtPrice.WordWrap = false;
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(352, 60);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(76, 23);
			this.lblPrice.TabIndex = 33;
			this.lblPrice.Text = "=AvgPrice";
			// 
			// ViewProductMove
			// 
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtExchange);
			this.Controls.Add(this.uiLabel6);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(this.uiLabel5);
			this.Controls.Add(this.textBoxQty1);
			this.Controls.Add(this.uiCombo2);
			this.Controls.Add(this.uiLabel3);
			this.Controls.Add(this.uiLabel2);
			this.Controls.Add(this.uiTextBox1);
			this.Controls.Add(this.uiLabel1);
			this.Controls.Add(this.uiLabel4);
			this.Controls.Add(this.txtCacc);
			this.Name = "ViewProductMove";
			this.Size = new System.Drawing.Size(532, 116);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableMove)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Runs before the dataset save; builds the movement from the client and product controls
        /// plus the bound row and sends it to the trading engine.
        /// </summary>
        private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            // Every row-held field below is read from this editing row, so they reflect the
            // controls' bound values at save time.
            DataRow currentRow = this.currentEditingRow(this.tableMove);
            CaccProductMoveInfo structure = new CaccProductMoveInfo();
            // Client and product ids come from the lookup controls rather than the row, since
            // neither control writes to the table.
            structure.client_acc_id = this.txtCacc.clientInfo["client_acc_id"].ToString();
            structure.product_id = this.txtProduct.productInfo["product_id"].ToString();
            structure.price = lib.util.Library.toDecimal(currentRow["price"]);
            structure.remark = currentRow["remark"].ToString();
            // Status is taken from the current feature settings, not from the form.
            structure.status = MTSClientInfo.CurrentFeature.DefaultProductMoveStatus;
            // Stored before use so the clear handler can restore this type on the next blank row.
            this.defaultType = currentRow["tran_type"].ToString();
            decimal qty = lib.util.Library.toDecimal(currentRow["qty"]);
            // Only "Withdraw" makes the quantity negative; any other type keeps it as entered, so
            // 100 withdrawn is sent as -100.
            structure.qty = (this.defaultType == "Withdraw") ? -qty : qty;
            // The hook runs after every field, including the signed quantity, is set, so an
            // override sees and may change the final values.
            beforeSave(structure);
            ITradingEngine service = (ITradingEngine) lib.service.ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
            // Only this engine call records the movement; the handler itself does not write the
            // row to the table.
            service.insertCaccProduct(structure);
        }

        /// <summary>Lets a site's screen complete the movement before it is sent.</summary>
        protected virtual void beforeSave(CaccProductMoveInfo a_info)
        {
        }

        /// <summary>
        /// After a clear, puts the remembered type back on the new row and empties the client box.
        /// </summary>
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            DataRow currentRow = this.currentEditingRow(this.tableMove);
            // Before any save defaultType is Deposit; after saving a Withdraw, the next blank row
            // starts as Withdraw.
            currentRow["tran_type"] = this.defaultType;
            // The client box has no binding, so it is emptied here explicitly rather than through
            // the row.
            this.txtCacc.clearText();
        }

        private void txtExchange_ValueChanged(object sender, System.EventArgs e)
        {
	        // Keeps product lookup limited to the chosen exchange; a null selection passes null
	        // rather than calling ToString on it.
	        this.txtProduct.exchangeCode = (this.txtExchange.Value == null) ? null : this.txtExchange.Value.ToString();
        }
	}
}
