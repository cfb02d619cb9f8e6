/*
 * Lists a bank's accounts in a read-only grid with currency, account, name and deposit and payment
 * check columns, keyed by bank_acc_id. Rows are added or edited through an input form built in
 * createInputView. That form needs the owning bank's code, which is taken from the first row of
 * tableBank, a public table the caller sets.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using mts.util;
using lib.ui.control;
using lib.ui.appform;
using lib.util ;

namespace obmeno.ui.view
{
	// <summary>
	// Summary description for ViewBankAccDetail.
	// </summary>
	public class ViewBankAccDetail : UIDetailInputView  
	{
		public System.Data.DataTable tableBank=null ;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private UIGridColumnStyle gsCcy;
		private UIGridColumnStyle gsBankAcc;
		private UIGridColumnStyle gsName;
		private UIGridColumnStyle gsDeposit;
		private UIGridColumnStyle gsPayment;
		private System.ComponentModel.IContainer components ;


		public ViewBankAccDetail()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.gsCcy = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBankAcc = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsDeposit = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPayment = new lib.ui.control.UIGridColumnStyle(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>data</Caption><Columns Collection=\"true\"" +
				"><Column0 ID=\"ccy\"><Caption>ccy</Caption><DataMember>ccy</DataMember><Key>ccy<" +
				"/Key><Position>0</Position><Width>47</Width></Column0><Column1 ID=\"bank_acc\">" +
				"<Caption>bank_acc</Caption><DataMember>bank_acc</DataMember><Key>bank_acc</Key>" +
				"<Position>1</Position><Width>153</Width></Column1><Column2 ID=\"name\"><Caption>n" +
				"ame</Caption><DataMember>name</DataMember><Key>name</Key><Position>2</Position><" +
				"Width>198</Width></Column2><Column3 ID=\"deposit_use\"><Caption>deposit_use</Capt" +
				"ion><DataMember>deposit_use</DataMember><Key>deposit_use</Key><Position>3</Posit" +
				"ion><Width>35</Width></Column3><Column4 ID=\"payment_use\"><Caption>payment_use</" +
				"Caption><DataMember>payment_use</DataMember><Key>payment_use</Key><Position>4</P" +
				"osition><Width>33</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>data</K" +
				"ey></RootTable></GridEXLayoutData>";
			this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Row;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsCcy,
																										  this.gsBankAcc,
																										  this.gsName,
																										  this.gsDeposit,
																										  this.gsPayment});
			// 
			// dataSet
			// 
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
			this.dataColumn1.ColumnName = "ccy";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "bank_acc";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "name";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "deposit_use";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "payment_use";
			// 
			// gsCcy
			// 
			this.gsCcy.headerText = "=Ccy";
			this.gsCcy.key = "ccy";
			// 
			// gsBankAcc
			// 
			this.gsBankAcc.headerText = "=BankAcc";
			this.gsBankAcc.key = "bank_acc";
			// 
			// gsName
			// 
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// gsDeposit
			// 
			this.gsDeposit.editStyle = lib.ui.control.UIGridColumnEditStyle.CheckBox;
			this.gsDeposit.headerText = "=ViewBankAccDetail.Deposit";
			this.gsDeposit.key = "deposit_use";
			// 
			// gsPayment
			// 
			this.gsPayment.editStyle = lib.ui.control.UIGridColumnEditStyle.CheckBox;
			this.gsPayment.headerText = "=ViewBankAccDetail.Payment";
			this.gsPayment.key = "payment_use";
			// 
			// ViewBankAccDetail
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gridData});
			this.keyFields = "bank_acc_id";
			this.keyFieldsErrorMsg = "[BankAcc]";
			this.Name = "ViewBankAccDetail";
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Raises an AppException and builds no input view if tableBank is null or empty, or if its
		/// first row has an empty bank_code. Only row 0 is read, even when the table holds several
		/// rows.
		/// </summary>
		protected override UIDetailDataRowInputView createInputView()
		{
			string bankCode=null;
			if(tableBank!=null &&tableBank.Rows.Count >0) {
				bankCode=tableBank.Rows[0]["bank_code"].ToString() ;
			}
			if(Library.isEmpty(bankCode)) {
				throw new lib.exception.AppException("Error.NullValue",new string[] {"=Bank"}) ;
			}
			ViewBankAccDetailInput input=new ViewBankAccDetailInput();
			input.bankCode=bankCode;
			return input;
		}


	}
}
