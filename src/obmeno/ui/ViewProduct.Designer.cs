using System;

namespace obmeno.ui
{
	/// <summary>
	/// Designer half of ViewProduct: the product row (table "product" of the control set PRODUCT, searched
	/// by exchange and code) laid out one field a line, and the price feed box below it.
	/// </summary>
	public partial class ViewProduct
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableProduct = new System.Data.DataTable();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			this.controlComponent2 = new lib.ui.collection.ControlComponent(this.components);
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.btnSetPrice = new lib.ui.control.UIButton();
			this.btnGetPrice = new lib.ui.control.UIButton();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.comboExchange = new lib.ui.control.UICombo();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.txtCode = new lib.ui.control.UITextBox();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiCombo1 = new lib.ui.control.UICombo();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiCombo2 = new lib.ui.control.UICombo();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiCombo4 = new lib.ui.control.UICombo();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.txtLotSize = new lib.ui.control.UINumericTextBox();
			this.uiLabel14 = new lib.ui.control.UILabel();
			this.txtContractSize = new lib.ui.control.UINumericTextBox();
			this.uiLabel16 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiLabel15 = new lib.ui.control.UILabel();
			this.uiDateTimePicker1 = new lib.ui.control.UIDateTimePicker();
			this.uiLabel13 = new lib.ui.control.UILabel();
			this.uiDateTimePicker2 = new lib.ui.control.UIDateTimePicker();
			this.uiLabel11 = new lib.ui.control.UILabel();
			this.uiNumericTextBox3 = new obmeno.control.TextBoxPrice();
			this.uiLabel12 = new lib.ui.control.UILabel();
			this.uiNumericTextBox4 = new obmeno.control.TextBoxPrice();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.txtBid = new obmeno.control.TextBoxPrice();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.txtAsk = new obmeno.control.TextBoxPrice();
			this.uiLabel10 = new lib.ui.control.UILabel();
			this.txtNominal = new obmeno.control.TextBoxPrice();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableProduct)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.tableProduct});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "PRODUCT";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
			this.controlComponent1,
			this.controlComponent2});
			this.datasetControl.DataSetOpenBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
			this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
			this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			// 
			// tableProduct
			// 
			this.tableProduct.TableName = "product";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.comboExchange;
			// 
			// controlComponent2
			// 
			this.controlComponent2.control = this.txtCode;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(140, 23);
			this.uiLabel1.TabIndex = 1;
			this.uiLabel1.Text = "=Exchange";
			// 
			// comboExchange
			// 
			this.comboExchange.bindingDataMember = "exchange_code";
			this.comboExchange.bindingDataSource = this.tableProduct;
			this.comboExchange.lookupKey = "EXCHANGE";
			this.comboExchange.Location = new System.Drawing.Point(152, 8);
			this.comboExchange.Name = "comboExchange";
			this.comboExchange.Size = new System.Drawing.Size(140, 20);
			this.comboExchange.TabIndex = 2;
			this.comboExchange.Validated += new System.EventHandler(this.comboExchange_Validated);
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(140, 23);
			this.uiLabel2.TabIndex = 3;
			this.uiLabel2.Text = "=ProductCode";
			// 
			// txtCode
			// 
			this.txtCode.bindingDataMember = "product_code";
			this.txtCode.bindingDataSource = this.tableProduct;
			this.txtCode.Location = new System.Drawing.Point(152, 32);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(140, 20);
			this.txtCode.TabIndex = 4;
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Validated += new System.EventHandler(this.txtCode_Validated);
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(140, 23);
			this.uiLabel3.TabIndex = 5;
			this.uiLabel3.Text = "=Name";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "name";
			this.uiTextBox2.bindingDataSource = this.tableProduct;
			this.uiTextBox2.Location = new System.Drawing.Point(152, 56);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.Size = new System.Drawing.Size(300, 20);
			this.uiTextBox2.TabIndex = 6;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(8, 80);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(140, 23);
			this.uiLabel4.TabIndex = 7;
			this.uiLabel4.Text = "=Status";
			// 
			// uiCombo1
			// 
			this.uiCombo1.bindingDataMember = "status";
			this.uiCombo1.bindingDataSource = this.tableProduct;
			this.uiCombo1.lookupKey = "SYS_LOOKUP";
			this.uiCombo1.lookupCondition = "PRODUCT_STATUS";
			this.uiCombo1.Location = new System.Drawing.Point(152, 80);
			this.uiCombo1.Name = "uiCombo1";
			this.uiCombo1.Size = new System.Drawing.Size(140, 20);
			this.uiCombo1.TabIndex = 8;
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 104);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(140, 23);
			this.uiLabel5.TabIndex = 9;
			this.uiLabel5.Text = "=Ccy";
			// 
			// uiCombo2
			// 
			this.uiCombo2.bindingDataMember = "ccy";
			this.uiCombo2.bindingDataSource = this.tableProduct;
			this.uiCombo2.lookupKey = "CCY";
			this.uiCombo2.Location = new System.Drawing.Point(152, 104);
			this.uiCombo2.Name = "uiCombo2";
			this.uiCombo2.Size = new System.Drawing.Size(140, 20);
			this.uiCombo2.TabIndex = 10;
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 128);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(140, 23);
			this.uiLabel6.TabIndex = 11;
			this.uiLabel6.Text = "=ProductType";
			// 
			// uiCombo4
			// 
			this.uiCombo4.bindingDataMember = "product_type";
			this.uiCombo4.bindingDataSource = this.tableProduct;
			this.uiCombo4.lookupKey = "SYS_LOOKUP";
			this.uiCombo4.lookupCondition = "PRO_TYPE_GRP";
			this.uiCombo4.Location = new System.Drawing.Point(152, 128);
			this.uiCombo4.Name = "uiCombo4";
			this.uiCombo4.Size = new System.Drawing.Size(140, 20);
			this.uiCombo4.TabIndex = 12;
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(8, 152);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(140, 23);
			this.uiLabel7.TabIndex = 13;
			this.uiLabel7.Text = "=LotSize";
			// 
			// txtLotSize
			// 
			this.txtLotSize.bindingDataMember = "lot_size";
			this.txtLotSize.bindingDataSource = this.tableProduct;
			this.txtLotSize.Location = new System.Drawing.Point(152, 152);
			this.txtLotSize.Name = "txtLotSize";
			this.txtLotSize.Size = new System.Drawing.Size(140, 20);
			this.txtLotSize.TabIndex = 14;
			// 
			// uiLabel14
			// 
			this.uiLabel14.Location = new System.Drawing.Point(8, 176);
			this.uiLabel14.Name = "uiLabel14";
			this.uiLabel14.Size = new System.Drawing.Size(140, 23);
			this.uiLabel14.TabIndex = 15;
			this.uiLabel14.Text = "=ContractSize";
			// 
			// txtContractSize
			// 
			this.txtContractSize.bindingDataMember = "contract_size";
			this.txtContractSize.bindingDataSource = this.tableProduct;
			this.txtContractSize.Location = new System.Drawing.Point(152, 176);
			this.txtContractSize.Name = "txtContractSize";
			this.txtContractSize.Size = new System.Drawing.Size(140, 20);
			this.txtContractSize.TabIndex = 16;
			// 
			// uiLabel16
			// 
			this.uiLabel16.Location = new System.Drawing.Point(8, 200);
			this.uiLabel16.Name = "uiLabel16";
			this.uiLabel16.Size = new System.Drawing.Size(140, 23);
			this.uiLabel16.TabIndex = 17;
			this.uiLabel16.Text = "=PSCode";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "ps_code";
			this.uiTextBox1.bindingDataSource = this.tableProduct;
			this.uiTextBox1.Location = new System.Drawing.Point(152, 200);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(140, 20);
			this.uiTextBox1.TabIndex = 18;
			// 
			// uiLabel15
			// 
			this.uiLabel15.Location = new System.Drawing.Point(8, 224);
			this.uiLabel15.Name = "uiLabel15";
			this.uiLabel15.Size = new System.Drawing.Size(140, 23);
			this.uiLabel15.TabIndex = 19;
			this.uiLabel15.Text = "=ExpiryDate";
			// 
			// uiDateTimePicker1
			// 
			this.uiDateTimePicker1.bindingDataMember = "expiry_date";
			this.uiDateTimePicker1.bindingDataSource = this.tableProduct;
			this.uiDateTimePicker1.Location = new System.Drawing.Point(152, 224);
			this.uiDateTimePicker1.Name = "uiDateTimePicker1";
			this.uiDateTimePicker1.Size = new System.Drawing.Size(140, 20);
			this.uiDateTimePicker1.TabIndex = 20;
			// 
			// uiLabel13
			// 
			this.uiLabel13.Location = new System.Drawing.Point(8, 248);
			this.uiLabel13.Name = "uiLabel13";
			this.uiLabel13.Size = new System.Drawing.Size(140, 23);
			this.uiLabel13.TabIndex = 21;
			this.uiLabel13.Text = "=ListingDate";
			// 
			// uiDateTimePicker2
			// 
			this.uiDateTimePicker2.bindingDataMember = "listing_date";
			this.uiDateTimePicker2.bindingDataSource = this.tableProduct;
			this.uiDateTimePicker2.Location = new System.Drawing.Point(152, 248);
			this.uiDateTimePicker2.Name = "uiDateTimePicker2";
			this.uiDateTimePicker2.Size = new System.Drawing.Size(140, 20);
			this.uiDateTimePicker2.TabIndex = 22;
			// 
			// uiLabel11
			// 
			this.uiLabel11.Location = new System.Drawing.Point(8, 272);
			this.uiLabel11.Name = "uiLabel11";
			this.uiLabel11.Size = new System.Drawing.Size(140, 23);
			this.uiLabel11.TabIndex = 23;
			this.uiLabel11.Text = "=PrevClose";
			// 
			// uiNumericTextBox3
			// 
			this.uiNumericTextBox3.bindingDataMember = "prev_close";
			this.uiNumericTextBox3.bindingDataSource = this.tableProduct;
			this.uiNumericTextBox3.Location = new System.Drawing.Point(152, 272);
			this.uiNumericTextBox3.Name = "uiNumericTextBox3";
			this.uiNumericTextBox3.Size = new System.Drawing.Size(140, 20);
			this.uiNumericTextBox3.TabIndex = 24;
			// 
			// uiLabel12
			// 
			this.uiLabel12.Location = new System.Drawing.Point(8, 296);
			this.uiLabel12.Name = "uiLabel12";
			this.uiLabel12.Size = new System.Drawing.Size(140, 23);
			this.uiLabel12.TabIndex = 25;
			this.uiLabel12.Text = "=Spread";
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "spread";
			this.uiNumericTextBox4.bindingDataSource = this.tableProduct;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(152, 296);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.Size = new System.Drawing.Size(140, 20);
			this.uiNumericTextBox4.TabIndex = 26;
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(8, 16);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(100, 23);
			this.uiLabel8.TabIndex = 27;
			this.uiLabel8.Text = "=Bid";
			// 
			// txtBid
			// 
			this.txtBid.Location = new System.Drawing.Point(112, 16);
			this.txtBid.Name = "txtBid";
			this.txtBid.Size = new System.Drawing.Size(100, 20);
			this.txtBid.TabIndex = 28;
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(8, 40);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(100, 23);
			this.uiLabel9.TabIndex = 29;
			this.uiLabel9.Text = "=Ask";
			// 
			// txtAsk
			// 
			this.txtAsk.Location = new System.Drawing.Point(112, 40);
			this.txtAsk.Name = "txtAsk";
			this.txtAsk.Size = new System.Drawing.Size(100, 20);
			this.txtAsk.TabIndex = 30;
			// 
			// uiLabel10
			// 
			this.uiLabel10.Location = new System.Drawing.Point(8, 64);
			this.uiLabel10.Name = "uiLabel10";
			this.uiLabel10.Size = new System.Drawing.Size(100, 23);
			this.uiLabel10.TabIndex = 31;
			this.uiLabel10.Text = "=Nominal";
			// 
			// txtNominal
			// 
			this.txtNominal.Location = new System.Drawing.Point(112, 64);
			this.txtNominal.Name = "txtNominal";
			this.txtNominal.Size = new System.Drawing.Size(100, 20);
			this.txtNominal.TabIndex = 32;
			// 
			// btnSetPrice
			// 
			this.btnSetPrice.Location = new System.Drawing.Point(224, 64);
			this.btnSetPrice.Name = "btnSetPrice";
			this.btnSetPrice.Size = new System.Drawing.Size(84, 24);
			this.btnSetPrice.TabIndex = 33;
			this.btnSetPrice.Text = "=ViewProduct.SetPrice";
			this.btnSetPrice.Click += new System.EventHandler(this.btnSetPrice_Click);
			// 
			// btnGetPrice
			// 
			this.btnGetPrice.Location = new System.Drawing.Point(312, 64);
			this.btnGetPrice.Name = "btnGetPrice";
			this.btnGetPrice.Size = new System.Drawing.Size(84, 24);
			this.btnGetPrice.TabIndex = 34;
			this.btnGetPrice.Text = "=ViewProduct.GetPrice";
			this.btnGetPrice.Click += new System.EventHandler(this.btnGetPrice_Click);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel8,
			this.txtBid,
			this.uiLabel9,
			this.txtAsk,
			this.uiLabel10,
			this.txtNominal,
			this.btnSetPrice,
			this.btnGetPrice});
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 328);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(420, 96);
			this.uiGroupBox1.TabIndex = 35;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "=ViewProduct.PriceFeed";
			// 
			// ViewProduct
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel1,
			this.comboExchange,
			this.uiLabel2,
			this.txtCode,
			this.uiLabel3,
			this.uiTextBox2,
			this.uiLabel4,
			this.uiCombo1,
			this.uiLabel5,
			this.uiCombo2,
			this.uiLabel6,
			this.uiCombo4,
			this.uiLabel7,
			this.txtLotSize,
			this.uiLabel14,
			this.txtContractSize,
			this.uiLabel16,
			this.uiTextBox1,
			this.uiLabel15,
			this.uiDateTimePicker1,
			this.uiLabel13,
			this.uiDateTimePicker2,
			this.uiLabel11,
			this.uiNumericTextBox3,
			this.uiLabel12,
			this.uiNumericTextBox4,
			this.uiGroupBox1});
			this.Name = "ViewProduct";
			this.Size = new System.Drawing.Size(480, 438);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableProduct)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
