/*
 * Sets up a display-only grid of bank hold records. InitializeComponent gives the inherited
 * tableData its column names, with Decimal types on the amount columns and a DateTime type on the
 * creation time. It then builds grid column styles whose keys name those columns. Adding, editing
 * and deleting are switched off both on the grid and on the view itself. The hold_id column is
 * kept in the table without a grid style, while tran_id is added as an unnamed column that only
 * gsTranID refers to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using obmeno.info;

using lib.events;

namespace obmeno.ui.view
{
	/// <summary>
	/// Summary description for ViewBankHoldDetail.
	/// </summary>
	public class ViewBankHoldDetail : lib.ui.appform.UIDetailInputView
	{
		/// <summary>
		/// Table columns; InitializeComponent gives each one its name and, where needed, a Decimal
		/// or DateTime type.
		/// </summary>
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		/// <summary>
		/// Grid column styles; each style's key is the name of a tableData column, and a header
		/// text starting with "=" or holding bracketed words is stored as written.
		/// </summary>
		private lib.ui.control.UIGridColumnStyle gsClientAcc;
		private lib.ui.control.UIGridColumnStyle gsCcy;
		private lib.ui.control.UIGridColumnStyle gsAmt;
		private lib.ui.control.UIGridColumnStyle gsReleaseAmt;
		private lib.ui.control.UIGridColumnStyle gsOsAmt;
		private lib.ui.control.UIGridColumnStyle gsStatus;
		private lib.ui.control.UIGridColumnStyle gsBankHoldRef;
		private lib.ui.control.UIGridColumnStyle gsRemark;
		private lib.ui.control.UIGridColumnStyle gsBankRemark;
		private lib.ui.control.UIGridColumnStyle gsErrorMsg;
		private lib.ui.control.UIGridColumnStyle gsReleaseErrorMsg;
		private lib.ui.control.UIGridColumnStyle gsCreateUser;
		private lib.ui.control.UIGridColumnStyle gsCreateTime;
		private lib.ui.control.UIGridColumnStyle gsOrderNo;
		private System.Data.DataColumn dataColumn13;
		private lib.ui.control.UIGridColumnStyle gsOrderAmt;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		/// <summary>
		/// Holds hold_id in the table; no entry in columnStyles refers to it.
		/// </summary>
		private System.Data.DataColumn dataColumn16;
		private lib.ui.control.UIGridColumnStyle gsTranID;
		// Required designer variable.
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// All layout, including the table schema, is built here by InitializeComponent.
		/// </summary>
		public ViewBankHoldDetail()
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
			// The container owns every column style created with it; it is skipped when disposing
			// is false, because managed objects must not be touched on that path.
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the inherited grid, data set and table are released too.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBankHoldDetail));
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCcy = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAmt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsReleaseAmt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOsAmt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsStatus = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBankHoldRef = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsRemark = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBankRemark = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsErrorMsg = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsReleaseErrorMsg = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCreateUser = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCreateTime = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn13 = new System.Data.DataColumn();
			this.gsOrderNo = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.gsOrderAmt = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn16 = new System.Data.DataColumn();
			this.gsTranID = new lib.ui.control.UIGridColumnStyle(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridData.DesignTimeLayout = gridEXLayout1;
			this.gridData.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
			this.gridData.gridAttribute.columnAutoResize = false;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										 this.gsClientAcc,
																										 this.gsCcy,
																										 this.gsAmt,
																										 this.gsReleaseAmt,
																										 this.gsOsAmt,
																										 this.gsStatus,
																										 this.gsBankHoldRef,
																										 this.gsOrderNo,
																										 this.gsOrderAmt,
																										 this.gsRemark,
																										 this.gsBankRemark,
																										 this.gsErrorMsg,
																										 this.gsCreateUser,
																										 this.gsCreateTime,
																										 this.gsReleaseErrorMsg,
																										 this.gsTranID});
			this.gridData.Size = new System.Drawing.Size(758, 272);
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumn1,
																			 this.dataColumn2,
																			 this.dataColumn3,
																			 this.dataColumn4,
																			 this.dataColumn5,
																			 this.dataColumn6,
																			 this.dataColumn7,
																			 this.dataColumn8,
																			 this.dataColumn9,
																			 this.dataColumn10,
																			 this.dataColumn11,
																			 this.dataColumn12,
																			 this.dataColumn13,
																			 this.dataColumn14,
																			 this.dataColumn15,
																			 this.dataColumn16,
																			 new System.Data.DataColumn("tran_id")});
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "client_acc_id";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "ccy";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "amount";
			this.dataColumn3.DataType = typeof(System.Decimal);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "release_amt";
			this.dataColumn4.DataType = typeof(System.Decimal);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "os_amt";
			this.dataColumn5.DataType = typeof(System.Decimal);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "status";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "bank_hold_ref";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "remark";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "bank_remark";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "error_msg";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "create_user";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "create_time";
			this.dataColumn12.DataType = typeof(System.DateTime);
			// 
			// gsClientAcc
			// 
			this.gsClientAcc.headerText = "=ClientAcc";
			this.gsClientAcc.key = "client_acc_id";
			// 
			// gsCcy
			// 
			this.gsCcy.headerText = "=Ccy";
			this.gsCcy.key = "ccy";
			// 
			// gsAmt
			// 
			this.gsAmt.dataType = lib.info.DataType.Decimal;
			this.gsAmt.headerText = "[Orig] [BankHoldAmt]";
			this.gsAmt.key = "amount";
			// 
			// gsReleaseAmt
			// 
			this.gsReleaseAmt.dataType = lib.info.DataType.Decimal;
			this.gsReleaseAmt.headerText = "=BankReleaseAmt";
			this.gsReleaseAmt.key = "release_amt";
			// 
			// gsOsAmt
			// 
			this.gsOsAmt.dataType = lib.info.DataType.Decimal;
			this.gsOsAmt.headerText = "[BankHoldAmt]";
			this.gsOsAmt.key = "os_amt";
			// 
			// gsStatus
			// 
			this.gsStatus.headerText = "=Status";
			this.gsStatus.key = "status";
			// 
			// gsBankHoldRef
			// 
			this.gsBankHoldRef.headerText = "[Bank] [Reference]";
			this.gsBankHoldRef.key = "bank_hold_ref";
			// 
			// gsRemark
			// 
			this.gsRemark.headerText = "[Remark]";
			this.gsRemark.key = "remark";
			// 
			// gsBankRemark
			// 
			this.gsBankRemark.headerText = "[Bank] [Remark]";
			this.gsBankRemark.key = "bank_remark";
			// 
			// gsErrorMsg
			// 
			this.gsErrorMsg.headerText = "[Error]";
			this.gsErrorMsg.key = "error_msg";
			// 
			// gsReleaseErrorMsg
			// 
			this.gsReleaseErrorMsg.headerText = "=BankReleaseError";
			this.gsReleaseErrorMsg.key = "release_error_msg";
			// 
			// gsCreateUser
			// 
			this.gsCreateUser.headerText = "[InputUser]";
			this.gsCreateUser.key = "create_user";
			// 
			// gsCreateTime
			// 
			this.gsCreateTime.dataType = lib.info.DataType.Date;
			this.gsCreateTime.formatString = "G";
			this.gsCreateTime.headerText = "[InputTime]";
			this.gsCreateTime.key = "create_time";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "order_no";
			// 
			// gsOrderNo
			// 
			this.gsOrderNo.headerText = "=OrderNo";
			this.gsOrderNo.key = "order_no";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "order_amt";
			this.dataColumn14.DataType = typeof(System.Decimal);
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "release_error_msg";
			// 
			// gsOrderAmt
			// 
			this.gsOrderAmt.dataType = lib.info.DataType.Decimal;
			this.gsOrderAmt.headerText = "[Order][Amt]";
			this.gsOrderAmt.key = "order_amt";
			// 
			// dataColumn16
			// 
			this.dataColumn16.Caption = "hold_id";
			this.dataColumn16.ColumnName = "hold_id";
			// 
			// gsTranID
			// 
			this.gsTranID.headerText = "=TranID";
			this.gsTranID.key = "tran_id";
			// 
			// allowDelete
			// 
			this.allowDelete = false;
			// 
			// allowEdit
			// 
			this.allowEdit = false;
			// 
			// allowInsert
			// 
			this.allowInsert = false;
			// 
			// ViewBankHoldDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.Name = "ViewBankHoldDetail";
			this.Size = new System.Drawing.Size(774, 324);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
