namespace obmeno.ui
{
	public partial class ViewTradingLimit
	{
		private lib.ui.control.UILabel lblName;
		private lib.ui.collection.ControlComponent controlComponent1;

		#region Component Designer generated code
		/// <summary>
		/// The default trading limit of a limit type: the type typed in as the key, its name, whether it is active,
		/// the limit amount, the largest order quantity and amount, and the warning ratio (%).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLimit = new System.Data.DataTable();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiCheckBox1 = new lib.ui.control.UICheckBox();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiNumericTextBox3 = new lib.ui.control.UINumericTextBox();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
			this.lblName = new lib.ui.control.UILabel();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.controlComponent1 = new lib.ui.collection.ControlComponent(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLimit
			// 
			this.tableLimit.TableName = "default_limits";
			// 
			// dataSet
			// 
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.tableLimit});
			// 
			// datasetControl
			// 
			this.datasetControl.controlKey = "DEFAULT_LIMIT";
			this.datasetControl.keyFieldControls.AddRange(new lib.ui.collection.ControlComponent[] {
			this.controlComponent1});
			this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
			this.datasetControl.DataSetSaveAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetSaveAfter);
			this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(112, 23);
			this.uiLabel1.Text = "=LimitType";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "limit_type";
			this.uiTextBox1.bindingDataSource = this.tableLimit;
			this.uiTextBox1.Location = new System.Drawing.Point(124, 8);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.Size = new System.Drawing.Size(176, 22);
			this.uiTextBox1.TabIndex = 0;
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 32);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(112, 23);
			this.uiLabel2.Text = "=Name";
			// 
			// lblName
			// 
			this.lblName.DataBindings.Add("Text", this.tableLimit, "name", true);
			this.lblName.Location = new System.Drawing.Point(124, 32);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(176, 22);
			this.lblName.TabIndex = 1;
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(112, 23);
			this.uiLabel3.Text = "=Active";
			// 
			// uiCheckBox1
			// 
			this.uiCheckBox1.bindingDataMember = "active";
			this.uiCheckBox1.bindingDataSource = this.tableLimit;
			this.uiCheckBox1.checkedValue = "Y";
			this.uiCheckBox1.uncheckedValue = "N";
			this.uiCheckBox1.Location = new System.Drawing.Point(124, 56);
			this.uiCheckBox1.Name = "uiCheckBox1";
			this.uiCheckBox1.Size = new System.Drawing.Size(176, 22);
			this.uiCheckBox1.TabIndex = 2;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(8, 80);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(112, 23);
			this.uiLabel4.Text = "=LimitAmount";
			// 
			// uiNumericTextBox1
			// 
			this.uiNumericTextBox1.bindingDataMember = "limit_amt";
			this.uiNumericTextBox1.bindingDataSource = this.tableLimit;
			this.uiNumericTextBox1.Location = new System.Drawing.Point(124, 80);
			this.uiNumericTextBox1.Name = "uiNumericTextBox1";
			this.uiNumericTextBox1.Size = new System.Drawing.Size(176, 22);
			this.uiNumericTextBox1.TabIndex = 3;
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 104);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(112, 23);
			this.uiLabel5.Text = "=MaxOrderQty";
			// 
			// uiNumericTextBox2
			// 
			this.uiNumericTextBox2.bindingDataMember = "max_order_qty";
			this.uiNumericTextBox2.bindingDataSource = this.tableLimit;
			this.uiNumericTextBox2.Location = new System.Drawing.Point(124, 104);
			this.uiNumericTextBox2.Name = "uiNumericTextBox2";
			this.uiNumericTextBox2.Size = new System.Drawing.Size(176, 22);
			this.uiNumericTextBox2.TabIndex = 4;
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 128);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(112, 23);
			this.uiLabel6.Text = "=MaxOrderAmount";
			// 
			// uiNumericTextBox3
			// 
			this.uiNumericTextBox3.bindingDataMember = "max_order_amt";
			this.uiNumericTextBox3.bindingDataSource = this.tableLimit;
			this.uiNumericTextBox3.Location = new System.Drawing.Point(124, 128);
			this.uiNumericTextBox3.Name = "uiNumericTextBox3";
			this.uiNumericTextBox3.Size = new System.Drawing.Size(176, 22);
			this.uiNumericTextBox3.TabIndex = 5;
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(8, 152);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(112, 23);
			this.uiLabel7.Text = "=WarningRatio";
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "warning_pct";
			this.uiNumericTextBox4.bindingDataSource = this.tableLimit;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(124, 152);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.Size = new System.Drawing.Size(176, 22);
			this.uiNumericTextBox4.TabIndex = 6;
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(304, 152);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(24, 23);
			this.uiLabel8.Text = "%";
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(8, 184);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(292, 23);
			this.uiLabel9.Text = "=TradingLimit.Remark";
			// 
			// controlComponent1
			// 
			this.controlComponent1.control = this.uiTextBox1;
			this.controlComponent1.isSearchControl = true;
			this.controlComponent1.searchColumn = "limit_type";
			// 
			// ViewTradingLimit
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.uiLabel1,
			this.uiTextBox1,
			this.uiLabel2,
			this.lblName,
			this.uiLabel3,
			this.uiCheckBox1,
			this.uiLabel4,
			this.uiNumericTextBox1,
			this.uiLabel5,
			this.uiNumericTextBox2,
			this.uiLabel6,
			this.uiNumericTextBox3,
			this.uiLabel7,
			this.uiNumericTextBox4,
			this.uiLabel8,
			this.uiLabel9});
			this.Name = "ViewTradingLimit";
			this.Size = new System.Drawing.Size(360, 216);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableLimit)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
