/*
 * Shows one client account's cash movements in a grid bound to a single table whose column names
 * match the mapping names of the grid's column styles. A caller passes an account id and date
 * range to retrieveCashMove, which empties that table and refills it through a table adapter. The
 * grid, bound to the same table instance, then shows the new rows.
 */
using System;
using System.Data;
using System.Drawing;
using lib.ui.control;
using System.Windows.Forms;
using System.ComponentModel;

namespace obmeno.ui
{
	/// <summary>
	/// Read-only grid of one client account's cash movements; the columns are filled from the table
	/// adapter on each retrieval.
	/// </summary>
	public class ViewClientAccCashMove : UIView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Data.DataSet dataSet;
		/// <summary>
		/// Retrieval refills this same instance instead of replacing it, so the grid's binding to
		/// it stays valid.
		/// </summary>
		private System.Data.DataTable tableData;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private UIGridColumnStyle gsClientAcc;
		private UIGridColumnStyle gsTranType;
		private UIGridColumnStyle gsInputTime;
		private UIGridColumnStyle gsCcy;
		/// <summary>
		/// Uses the format "#,#.00;(#,#.00)": 1234.5 shows as 1,234.50, and -1234.5 shows as
		/// (1,234.50).
		/// </summary>
		private UIGridColumnStyle gsAmt;
		private UIGridColumnStyle gsCreateUser;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn approve_time;
		private UIGridColumnStyle gsApproveTime;
		private UIGrid gridData;

		public ViewClientAccCashMove()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	
		/// <summary>
		/// Returns the inner grid itself, so callers act on the same control this view displays.
		/// </summary>
		public UIGrid grid
		{
			get
			{
				return gridData;
			}
		}

		public void retrieveCashMove(string a_cacc_id, DateTime a_from_date, DateTime a_to_date)
		{
			// Clearing before the fill keeps rows from an earlier account or date range from
			// mixing with the new result, since Fill appends to the existing table.
			dataSet.Clear();
			// Marks the emptied table as unchanged, so the cleared rows are not left pending as
			// deletions.
			dataSet.AcceptChanges();

			obmeno.order.DSClientAccCashTranTableAdapter tbl = 
				new obmeno.order.DSClientAccCashTranTableAdapter();
			// A fresh connection is created for each retrieval and handed to the adapter before
			// Fill uses it.
			tbl.Connection = welrevia.useful.utility.UiTool.createSqlConnection();
			tbl.Fill(tableData, a_cacc_id, a_from_date, a_to_date);
		}

		#region " Windows.Form Designer generated code "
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
			// Runs whether or not disposing is true, so the base control's own cleanup happens on
			// both paths.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableData = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.approve_time = new System.Data.DataColumn();
			this.dataSet = new System.Data.DataSet();
			this.gridData = new lib.ui.control.UIGrid();
			this.gsClientAcc = new lib.ui.control.UIGridColumnStyle();
			this.gsTranType = new lib.ui.control.UIGridColumnStyle();
			this.gsInputTime = new lib.ui.control.UIGridColumnStyle();
			this.gsCcy = new lib.ui.control.UIGridColumnStyle();
			this.gsAmt = new lib.ui.control.UIGridColumnStyle();
			this.gsCreateUser = new lib.ui.control.UIGridColumnStyle();
			this.gsApproveTime = new lib.ui.control.UIGridColumnStyle();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumn1,
																			 this.dataColumn2,
																			 this.dataColumn4,
																			 this.dataColumn9,
																			 this.dataColumn10,
																			 this.dataColumn3,
																			 this.approve_time});
			this.tableData.TableName = "tableData";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "cacc_id";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "tran_type";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "input_datetime";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "ccy";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "amt";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "create_user_id";
			// 
			// approve_time
			// 
			this.approve_time.ColumnName = "approve_time";
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "dataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		  this.tableData});
			// 
			// gridData
			// 
			this.gridData.BackColor = System.Drawing.Color.Transparent;
			this.gridData.BindingContext = null;
			this.gridData.ColumnChooser = false;
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridData.EnableMultiSelect = false;
			this.gridData.Location = new System.Drawing.Point(0, 0);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(816, 640);
			this.gridData.TabIndex = 0;
			this.gridData.TableName = null;
			this.gridData.TopParentTableName = null;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
				this.gsClientAcc, this.gsTranType, this.gsInputTime, this.gsCcy, this.gsAmt, this.gsCreateUser, this.gsApproveTime});
			this.gridData.DataSource = this.tableData;
			// 
			// gsClientAcc
			// 
			this.gsClientAcc.FilterType = lib.ui.control.FilterType.Text;
			this.gsClientAcc.HeaderText = "Client Account";
			this.gsClientAcc.MappingName = "cacc_id";
			this.gsClientAcc.Width = 180;
			// 
			// gsTranType
			// 
			this.gsTranType.FilterType = lib.ui.control.FilterType.Text;
			this.gsTranType.HeaderText = "Cash Tran";
			this.gsTranType.MappingName = "tran_type";
			this.gsTranType.Width = 110;
			// 
			// gsInputTime
			// 
			this.gsInputTime.FilterType = lib.ui.control.FilterType.Text;
			this.gsInputTime.Format = "";
			this.gsInputTime.FormatInfo = null;
			this.gsInputTime.HeaderText = "Input Date";
			this.gsInputTime.MappingName = "input_datetime";
			this.gsInputTime.Width = 150;
			// 
			// gsCcy
			// 
			this.gsCcy.FilterType = lib.ui.control.FilterType.Text;
			this.gsCcy.HeaderText = "Ccy";
			this.gsCcy.MappingName = "ccy";
			this.gsCcy.Width = 50;
			// 
			// gsAmt
			// 
			this.gsAmt.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.gsAmt.FilterType = lib.ui.control.FilterType.Numeric;
			this.gsAmt.Format = "#,#.00;(#,#.00)";
			this.gsAmt.FormatInfo = null;
			this.gsAmt.HeaderText = "Amount";
			this.gsAmt.MappingName = "amt";
			// 
			// gsCreateUser
			// 
			this.gsCreateUser.FilterType = lib.ui.control.FilterType.Text;
			this.gsCreateUser.HeaderText = "Input User";
			this.gsCreateUser.MappingName = "create_user_id";
			this.gsCreateUser.Width = 150;
			// 
			// gsApproveTime
			// 
			this.gsApproveTime.FilterType = lib.ui.control.FilterType.Text;
			this.gsApproveTime.Format = "";
			this.gsApproveTime.FormatInfo = null;
			this.gsApproveTime.HeaderText = "Approved Date";
			this.gsApproveTime.MappingName = "approve_time";
			this.gsApproveTime.Width = 150;
			// 
			// ViewClientAccCashMove
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.gridData);
			this.Name = "ViewClientAccCashMove";
			this.Size = new System.Drawing.Size(816, 640);
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
