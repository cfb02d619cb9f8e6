/*
 * Shows a margin figure for each category and lets staff save new ones. The refresh step queries
 * by exchange HKF and the server date, then merges the result into the designer table that the
 * grid is bound to. Load runs that refresh inside an error handler. Update asks for confirmation,
 * then queues one parameter row for each row with a positive new value, all stamped with one
 * server time, and runs them in one transaction. It then clears the site cache and refreshes.
 * Update reads exchange_code, which exists only after a refresh has merged it in, so it relies on
 * an earlier refresh.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using lib.data;
using lib.util;
using lib.ui.control;
using lib.ui.form;
using lib.info;
using lib.ui.appform;
using lib.service;
using mts.cache;
using obmeno.cache;

namespace obmeno.ui.veltevel.oapi
{
	/// <summary>
	/// Shows the margin figure per category for exchange HKF on the server date. Staff key a new
	/// value beside the existing one and save them together.
	/// </summary>
	public class ViewSPANMarginAdj:UIFunctionFormView
	{
		private UIGrid gridData;
		private DataSet dataSet;
		/// <summary>
		/// The grid's data source; its column names are the keys that the grid column styles and
		/// the update loop read.
		/// </summary>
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

		public ViewSPANMarginAdj()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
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
            this.gridData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.gridData.DataSource = this.tableData;
            gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>product_span_info</Caption><Columns Collecti" +
                "on=\"true\"><Column0 ID=\"category_code\"><Caption>category_code</Caption><DataMember" +
                ">category_code</DataMember><Key>category_code</Key><Position>0</Position></Colum" +
                "n0><Column1 ID=\"old_value\"><Caption>old_value</Caption><DataMember>old_value</Data" +
                "Member><FormatString>c</FormatString><Key>old_value</Key><Position>1</Position>" +
                "<TextAlignment>Far</TextAlignment></Column1><Column2 ID=\"new_value\"><Caption>new_" +
                "value</Caption><DataMember>new_value</DataMember><FormatString>c</FormatString>" +
                "<Key>new_value</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Co" +
                "lumn2></Columns><GroupCondition ID=\"\" /><Key>product_hkf_info</Key></RootTable></" +
                "GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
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
            this.gsCat.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.gsCat.headerText = "Category";
            this.gsCat.key = "category_code";
            // 
            // gsOldValue
            // 
            this.gsOldValue.dataType = lib.info.DataType.Numeric;
            this.gsOldValue.decimalPlaces = 0;
            this.gsOldValue.editStyle = lib.ui.control.UIGridColumnEditStyle.ReadOnly;
            this.gsOldValue.headerText = "Existing Value";
            this.gsOldValue.key = "old_value";
            // 
            // gsNewValue
            // 
            this.gsNewValue.dataType = lib.info.DataType.Numeric;
            this.gsNewValue.decimalPlaces = 0;
            this.gsNewValue.headerText = "New Value";
            this.gsNewValue.key = "new_value";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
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
            this.btnRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Location = new System.Drawing.Point(8, 260);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 28);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "=Btn.Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ViewSPANMarginAdj
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnRefresh,
            this.btnUpdate,
            this.gridData});
            this.Name = "ViewSPANMarginAdj";
            this.Size = new System.Drawing.Size(360, 296);
            this.Load += new System.EventHandler(this.ViewSPANMarginAdj_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			ParameterRow args = new ParameterRow();
			args.addParameter("exchange_code","HKF");
			args.addParameter("sys_date", ClientLib.getServerSysDate());

			// Merge matches columns by name, so the query's columns must be named category_code,
			// old_value and new_value to fill the grid's columns.
			DataTable table = ClientInfo.CurrentDBEngine.retrieveTable("ViewSPANMarginAdj.GetMargin",args);
			// Merge matches tables by name. Without this rename the result would be added as a
			// separate table and the grid would stay empty.
			table.TableName = tableData.TableName;
			// tableData has no primary key, so Merge appends rows. Clearing first stops a refresh
			// from doubling the list.
			tableData.Clear();
			// Merge also adds columns the query returns but the designer table lacks. The update
			// step reads exchange_code from one of these.
			dataSet.Merge(table);
			
		}

		private void ViewSPANMarginAdj_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The first refresh is raised from here, so a failed query during Load goes to
				// errHandle.
				btnRefresh.PerformClick();
			}
			catch(Exception ex)
			{
				ClientLib.errHandle(this,ex);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			if(ClientLib.showConfirm(this,"Are You Sure To Update SPAN Table",MessageBoxButtons.YesNo)==DialogResult.Yes)
			{

				// Taken once before the loop, so every saved category gets the same systime.
				DateTime today = ClientLib.getServerSysDateTime();
				Transaction t = new Transaction();
				// One statement object collects a parameter row for each saved category.
				SqlStatementTransactionObject sql = new SqlStatementTransactionObject("ViewSPANMarginAdj.UpdateMargin");
                ParameterRow param; decimal value;

				// Select with no filter returns every row in the table.
				foreach(DataRow row in tableData.Select())
				{
					// Only rows whose converted value is above zero are saved. Zero or negative
					// entries leave the category unchanged.
					value = Library.toInt(row["new_value"]);
					if(value>0)
					{
						param = new ParameterRow();
						param.addParameter("exchange_code",row["exchange_code"].ToString());
						param.addParameter("category_code",row["category_code"].ToString());
						param.addParameter("newvalue",value);
						param.addParameter("systime",today);
						sql.addParameter(param);
					}
				}
				// All categories are written in one transaction, so they succeed or fail together.
				t.addSqlStatement(sql);
				ClientInfo.CurrentDBEngine.executeTransaction(t);

                // The site cache is cleared only after the commit, so cached margins are not
                // reloaded from old data.
                ICommonCacheService service = (ICommonCacheService) ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService);
                service.removeSystemSiteCache();   

				ClientLib.showMessage(this, "Update Completed, User Will Need To Re-Login In Order To See The Updated SPAN Margin Figures");

				// After the refresh, the saved values show as existing values and the entry column
				// is empty again.
				btnRefresh.PerformClick();
			}
		}
	}
}
