/*
 * Lists call records (time, remark, user, a completion check box and a case number) in a grid that
 * is neither editable in place nor sorted automatically. New records use the input view returned
 * by createInputView, in which the case number box is writable. When AddButtonClick passes the new
 * row in e.state, the handler numbers it one above the largest case_no already in the table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using obmeno.info;
using obmeno.ui.form;

using lib.events;
using lib.ui.control;
using lib.ui.appform;
using lib.util;

namespace obmeno.ui.view
{
	/// <summary>
	/// Summary description for ViewClientAccCallsDetail.
	/// </summary>
	public class ViewClientAccCallsDetail : lib.ui.appform.UIDetailInputView
	{
		public DataTable tableBank;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private lib.ui.control.UIGridColumnStyle gsTime;
		private lib.ui.control.UIGridColumnStyle gsRemark;
		private lib.ui.control.UIGridColumnStyle gsUser;
		/// <summary>
		/// Displays the status column as a check box.
		/// </summary>
		private lib.ui.control.UIGridColumnStyle gsStatus;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private lib.ui.control.UIGridColumnStyle gsCaseNo;
		// Required designer variable.
		private System.ComponentModel.IContainer components;

		public ViewClientAccCallsDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientAccCallsDetail));
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.gsTime = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRemark = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsUser = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn4 = new System.Data.DataColumn();
			this.gsStatus = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn5 = new System.Data.DataColumn();
			this.gsCaseNo = new lib.ui.control.UIGridColumnStyle(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridData.AutomaticSort = false;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridData.DesignTimeLayout = gridEXLayout1;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										 this.gsTime,
																										 this.gsRemark,
																										 this.gsUser,
																										 this.gsStatus,
																										 this.gsCaseNo});
			this.gridData.Size = new System.Drawing.Size(660, 272);
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumn1,
																			 this.dataColumn2,
																			 this.dataColumn3,
																			 this.dataColumn4,
																			 this.dataColumn5});
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "create_time";
			this.dataColumn1.DataType = typeof(System.DateTime);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "remark";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "create_user";
			// 
			// gsTime
			// 
			this.gsTime.dataType = lib.info.DataType.Date;
			this.gsTime.formatString = "G";
			this.gsTime.headerText = "=InputTime";
			this.gsTime.key = "create_time";
			// 
			// gsRemark
			// 
			this.gsRemark.headerText = "=Remark";
			this.gsRemark.key = "remark";
			// 
			// gsUser
			// 
			this.gsUser.headerText = "=User";
			this.gsUser.key = "create_user";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "status";
			// 
			// gsStatus
			// 
			this.gsStatus.editStyle = lib.ui.control.UIGridColumnEditStyle.CheckBox;
			this.gsStatus.headerText = "[Completed]?";
			this.gsStatus.key = "status";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "case_no";
			// 
			// gsCaseNo
			// 
			this.gsCaseNo.headerText = "=CaseNo";
			this.gsCaseNo.key = "case_no";
			// 
			// ViewClientAccCallsDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.keyFields = "bank_acc_id";
			this.keyFieldsErrorMsg = "[BankAcc]";
			this.Name = "ViewClientAccCallsDetail";
			this.Size = new System.Drawing.Size(676, 324);
			this.AddButtonClick += new lib.events.StateEventHandler(this.ViewClientAccCallsDetail_AddButtonClick);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		protected override UIDetailDataRowInputView createInputView()
		{
			ViewClientAccCallsDetailInput pv_oView = new ViewClientAccCallsDetailInput();
			// Opens the case number box for editing in every input view this view creates.
			pv_oView.txtCaseNo.ReadOnly = false;
			return pv_oView;
		}
		
		private void ViewClientAccCallsDetail_AddButtonClick(object sender, lib.events.StateEventArgs e)
		{
			//need scan all the customer rows to get the biggest case_no
			int lv_iMaxCaseNo = 0;
			// Select with no filter returns every row, so all existing case numbers are scanned;
			// for an empty table the maximum stays 0 and the first record gets 1.
			DataRow[] drs = dataSource.Select();
			foreach (DataRow dr in drs)
			{
				lv_iMaxCaseNo = Math.Max(lv_iMaxCaseNo, Library.toInt(dr["case_no"]));
			}

			DataRow Entry = (DataRow)e.state;
			// Stored as text because case_no has no DataType set and so holds strings; existing
			// numbers "2" and "5" give "6".
			Entry["case_no"] = (lv_iMaxCaseNo + 1).ToString();
		}
	}
}
