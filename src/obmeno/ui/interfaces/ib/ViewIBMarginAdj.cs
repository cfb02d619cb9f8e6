/*
 * Loads margin values per category into a grid and writes the edited ones back. When the view
 * loads it clicks Refresh, which replaces the grid's rows with the result of a named server query.
 * Update turns each row that has a positive new value into parameters for two update statements,
 * runs both in one transaction, clears the server's site cache and refreshes again. The table name
 * ties query results to the bound table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using lib.service;
using lib.info;
using lib.data;
using lib.util;

using lib.ui.control;
using lib.ui.form;

using obmeno.info;
using obmeno.cache;

namespace obmeno.ui.interfaces.ib
{
	/// <summary>
	/// The view that allow ops to update IBATS margin table for a product by product basis
	/// </summary>
	public class ViewIBMarginAdj : UIFunctionFormView {
		
		private UIGrid gridData;
		private DataSet dataSet;
		private DataTable tableData;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private UIGridColumnStyle gsCat;
		private UIGridColumnStyle gsOldValue;
		private UIGridColumnStyle gsNewValue;
		private UIButton btnRefresh;
		private UIButton btnUpdate;
		
		private System.ComponentModel.IContainer components;

		public ViewIBMarginAdj() {
            InitializeComponent();			
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();		
			Janus.Windows.GridEX.GridEXLayout grid_new_layout = new Janus.Windows.GridEX.GridEXLayout();
			this.gridData = new lib.ui.control.UIGrid();
			this.tableData = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.gsCat = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOldValue = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsNewValue = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnUpdate = new lib.ui.control.UIButton();
			this.dataSet = new System.Data.DataSet();
			this.btnRefresh = new lib.ui.control.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
			this.gridData.DataSource = this.tableData;
			grid_new_layout.LayoutString = "<GridEXLayoutData><RootTable><Caption>product_span_info</Caption><Columns Collection=\"true\"><Column0 ID=\"category_code\"><Caption>category_code</Caption><DataMember>category_code</DataMember><Key>category_code</Key><Position>0</Position></Column0><Column1 ID=\"old_value\"><Caption>old_value</Caption><DataMember>old_value</DataMember><FormatString>c</FormatString><Key>old_value</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1><Column2 ID=\"new_value\"><Caption>new_value</Caption><DataMember>new_value</DataMember><FormatString>c</FormatString><Key>new_value</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Column2></Columns><GroupCondition ID=\"\" /><Key>product_hkf_info</Key></RootTable></GridEXLayoutData>";
			this.gridData.DesignTimeLayout = grid_new_layout;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowDelete = false;
			this.gridData.gridAttribute.columnAutoResize = false;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										this.gsCat,
																										this.gsOldValue,
																										this.gsNewValue});
			this.gridData.Location = new System.Drawing.Point(8, 8);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(344, 248);
			this.gridData.TabIndex = 1;
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
                                                                            this.dataColumn1,
                                                                            this.dataColumn2,
                                                                            this.dataColumn3});
			this.tableData.TableName = "product_span_info";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "category_code";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "old_value";
			this.dataColumn2.DataType = typeof(decimal);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "new_value";
			this.dataColumn3.DataType = typeof(decimal);
			// 
			// gsCat
			// 
			this.gsCat.editStyle = lib.ui.control.UIGridColumnEditStyle.NoEdit;
			this.gsCat.headerText = "Category";
			this.gsCat.key = "category_code";
			// 
			// gsOldValue
			// 
			this.gsOldValue.dataType = lib.info.DataType.Decimal;
			this.gsOldValue.decimalPlaces = 0;
			this.gsOldValue.editStyle = lib.ui.control.UIGridColumnEditStyle.NoEdit;
			this.gsOldValue.headerText = "Existing Value";
			this.gsOldValue.key = "old_value";
			// 
			// gsNewValue
			// 
			this.gsNewValue.dataType = lib.info.DataType.Decimal;
			this.gsNewValue.decimalPlaces = 0;
			this.gsNewValue.headerText = "New Value";
			this.gsNewValue.key = "new_value";
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.imageSize = new System.Drawing.Size(24, 24);
			this.btnUpdate.Location = new System.Drawing.Point(272, 260);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(80, 28);
			this.btnUpdate.TabIndex = 2;
			this.btnUpdate.Text = "=Btn.Update";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableData});
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
			this.btnRefresh.Location = new System.Drawing.Point(8, 260);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(80, 28);
			this.btnRefresh.TabIndex = 3;
			this.btnRefresh.Text = "=Btn.Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// ViewIBMarginAdj
			// 
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.gridData);
			this.Name = "ViewIBMarginAdj";
			this.Size = new System.Drawing.Size(360, 296);
			this.Load += new System.EventHandler(this.ViewIBMarginAdj_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnRefresh_Click(object sender, System.EventArgs e) {
			ParameterRow pr=new ParameterRow();
			// The query takes no parameters. The result is renamed so that Merge folds it into
			// tableData, the grid's data source, instead of adding a second table.
			DataTable table=ClientInfo.CurrentDBEngine.retrieveTable("ViewIBMarginAdj.GetMargin",null);
			table.TableName=this.tableData.TableName;
			// Clearing first drops rows the server no longer returns. Merge also brings in any
			// extra columns the result carries beyond the three declared here.
			this.tableData.Clear();
			this.dataSet.Merge(table);
		}

		private void ViewIBMarginAdj_Load(object sender, System.EventArgs e) {
			try{				
				// Refresh errors raised while loading are passed to the shared error handler.
				this.btnRefresh.PerformClick();
			}catch(Exception ex){
				ClientLib.errHandle(this,ex);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e) {
			if(ClientLib.showConfirm(this,"Are You Sure To Update Margin Table",MessageBoxButtons.YesNo)==DialogResult.Yes){
				DateTime timestamp = ClientLib.getServerSysDateTime();
				Transaction trans=new Transaction();
				SqlStatementTransactionObject sql_update=
					new SqlStatementTransactionObject("ViewIBMarginAdj.UpdateMargin");
				SqlStatementTransactionObject sql_update_span=
					new SqlStatementTransactionObject("ViewIBMarginAdj.UpdateSpanMargin");

				decimal new_sm;
				foreach(DataRow dr in this.tableData.Select()){
					// Rows whose new value converts to zero or less are skipped. For example, 1500
					// is sent as newvalue 1500, and 0 sends nothing for that category.
					new_sm=Library.toInt(dr["new_value"]);
					if(new_sm>0){
						// One parameter row per category is built from the row's category_code,
						// exchange, symbol and sec_type, plus the fixed exchange code and the
						// server timestamp. The same row feeds both statements.
						ParameterRow prow_update = ParameterRow.createParameterRow(dr,"category_code, exchange, symbol, sec_type",true);
						prow_update.addParameter("exchange_code","IB");						
						prow_update.addParameter("newvalue",new_sm);
						prow_update.addParameter("systime",timestamp);

						sql_update.addParameter(prow_update);
						sql_update_span.addParameter(prow_update);
					}
				}

				trans.addSqlStatement(sql_update);
				trans.addSqlStatement(sql_update_span);
				// Both statements are sent together as one transaction.
				ClientInfo.CurrentDBEngine.executeTransaction(trans);					

				ICommonCacheService cacheSvr = 
					(ICommonCacheService) ObjectRepository.getServerService(OBMENOServiceNames.CommonCacheService);
				cacheSvr.removeSystemSiteCache();								//remove site, one more trip but to make sure uptodate after update margin table

				ClientLib.showMessage(this,"Update Completed, User Will Need To Re-Login In Order To See The Updated Margin Figures");
				this.btnRefresh.PerformClick();
			}
		}
	}
}
