/*
 * Shows a read-only, row-select grid of cancelled IPO application lines, one per client account,
 * with quantity, amount, loan, interest, fee, remark and input user and time. Loan ratio, deposit
 * ratio, deposit amount and interest rate are unbound grid columns that gridData_LoadingRow fills
 * for each row from the bound table values. The client account id is the key field.
 * createInputView supplies no input form. retrieveIPOInfo runs a named query for a given IPO id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using System.Collections.Generic;
using lib.util;
using obmeno.ui;
using lib.data;




namespace obmeno.ui.view 
{
    public class ViewProductIPOCancelledAppDetail : UIDetailInputView
	{
        /// <summary>
        /// Columns of tableData. deposit_ratio and deposit_amt have no column here and exist only
        /// in the grid.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private UIGridColumnStyle gsClientAcc;
        private UIGridColumnStyle gsQty;
        private UIGridColumnStyle gsAmt;
        private UIGridColumnStyle gsLoan;
        private System.Data.DataColumn dataColumn7;
        private UIGridColumnStyle gsInterest;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private UIGridColumnStyle gsCreateUser;
        private UIGridColumnStyle gsCreateTime;
        private System.Data.DataColumn dataColumn10;
        private UIGridColumnStyle gsCharge;
        private System.Data.DataColumn dataColumn11;
        private UIGridColumnStyle gsRemark;
        /// <summary>
        /// The ratio and deposit styles use decimalPlaces -1, and their layout columns are unbound,
        /// so their text comes from gridData_LoadingRow.
        /// </summary>
        private UIGridColumnStyle gsLoanRatio;
        private UIGridColumnStyle gsDepositRatio;
        private UIGridColumnStyle gsDeposit;
        private UIGridColumnStyle gsInterestRate;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public ViewProductIPOCancelledAppDetail()
		{
            InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container-held components are disposed only on an explicit Dispose, not on the
			// finalizer path. base.Dispose runs in both cases.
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAmt = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLoan = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsInterest = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.gsCreateUser = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCreateTime = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataColumn10 = new System.Data.DataColumn();
            this.gsCharge = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataColumn11 = new System.Data.DataColumn();
            this.gsRemark = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsLoanRatio = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDepositRatio = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDeposit = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsInterestRate = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>data</Caption><Columns Collection=\"true\"><Column0 ID=\"client_acc_id\"><Caption>client_acc_id</Caption><DataMember>client_acc_id</DataMember><Key>client_acc_id</Key><Position>0</Position></Column0><Column1 ID=\"qty\"><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>1</Position><TextAlignment>Far</TextAlignment><Width>60</Width></Column1><Column2 ID=\"amount\"><Caption>amount</Caption><DataMember>amount</DataMember><FormatString>c</FormatString><Key>amount</Key><Position>2</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column2><Column3 ID=\"loan_ratio\"><Bound>False</Bound><Caption>loan_ratio</Caption><DataMember>loan_ratio</DataMember><Key>loan_ratio</Key><Position>3</Position><TextAlignment>Far</TextAlignment><Width>50</Width></Column3><Column4 ID=\"loan_amt\"><Caption>loan_amt</Caption><DataMember>loan_amt</DataMember><FormatString>c</FormatString><Key>loan_amt</Key><Position>4</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column4><Column5 ID=\"deposit_ratio\"><Bound>False</Bound><Caption>deposit_ratio</Caption><Key>deposit_ratio</Key><Position>5</Position><TextAlignment>Far</TextAlignment><Width>50</Width></Column5><Column6 ID=\"deposit_amt\"><Bound>False</Bound><Caption>deposit_amt</Caption><Key>deposit_amt</Key><Position>6</Position><TextAlignment>Far</TextAlignment><Width>80</Width></Column6><Column7 ID=\"interest_rate\"><Bound>False</Bound><Caption>interest_rate</Caption><DataMember>interest_rate</DataMember><FormatString>c</FormatString><Key>interest_rate</Key><Position>7</Position><TextAlignment>Far</TextAlignment><Width>60</Width></Column7><Column8 ID=\"interest\"><Caption>interest</Caption><DataMember>interest</DataMember><FormatString>c</FormatString><Key>interest</Key><Position>8</Position><TextAlignment>Far</TextAlignment><Width>60</Width></Column8><Column9 ID=\"charge\"><Caption>charge</Caption><DataMember>charge</DataMember><Key>charge</Key><Position>9</Position><TextAlignment>Far</TextAlignment><Width>60</Width></Column9><Column10 ID=\"remark\"><Caption>remark</Caption><DataMember>remark</DataMember><Key>remark</Key><Position>10</Position></Column10><Column11 ID=\"create_user\"><Caption>create_user</Caption><DataMember>create_user</DataMember><Key>create_user</Key><Position>11</Position><Width>80</Width></Column11><Column12 ID=\"create_time\"><Caption>create_time</Caption><DataMember>create_time</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>create_time</Key><Position>12</Position><Width>120</Width></Column12></Columns><GroupCondition ID=\"\" /><Key>data</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
            this.gridData.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
            this.gridData.gridAttribute.columnAutoResize = false;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsClientAcc,
            this.gsQty,
            this.gsAmt,
            this.gsLoan,
            this.gsInterest,
            this.gsCharge,
            this.gsRemark,
            this.gsCreateUser,
            this.gsCreateTime,
            this.gsLoanRatio,
            this.gsDepositRatio,
            this.gsDeposit,
            this.gsInterestRate});
            this.gridData.Size = new System.Drawing.Size(624, 272);
            this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn7,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "client_acc_id";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "qty";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "amount";
            this.dataColumn3.DataType = typeof(decimal);
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "";
            this.dataColumn4.ColumnName = "loan_ratio";
            this.dataColumn4.DataType = typeof(decimal);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "";
            this.dataColumn5.ColumnName = "interest_rate";
            this.dataColumn5.DataType = typeof(decimal);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "interest";
            this.dataColumn6.DataType = typeof(decimal);
            // 
            // gsClientAcc
            // 
            this.gsClientAcc.headerText = "=ClientAcc";
            this.gsClientAcc.key = "client_acc_id";
            // 
            // gsQty
            // 
            this.gsQty.decimalPlaces = 0;
            this.gsQty.headerText = "=Qty";
            this.gsQty.key = "qty";
            // 
            // gsAmt
            // 
            this.gsAmt.dataType = lib.info.DataType.DECIMAL;
            this.gsAmt.headerText = "=Amt";
            this.gsAmt.key = "amount";
            // 
            // gsLoan
            // 
            this.gsLoan.dataType = lib.info.DataType.DECIMAL;
            this.gsLoan.headerText = "=LoanAmt";
            this.gsLoan.key = "loan_amt";
            // 
            // gsInterest
            // 
            this.gsInterest.dataType = lib.info.DataType.DECIMAL;
            this.gsInterest.headerText = "=Interest";
            this.gsInterest.key = "interest";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "loan_amt";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "create_user";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "create_time";
            this.dataColumn9.DataType = typeof(System.DateTime);
            // 
            // gsCreateUser
            // 
            this.gsCreateUser.headerText = "=InputUser";
            this.gsCreateUser.key = "create_user";
            // 
            // gsCreateTime
            // 
            this.gsCreateTime.headerText = "=InputTime";
            this.gsCreateTime.key = "create_time";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "charge";
            // 
            // gsCharge
            // 
            this.gsCharge.dataType = lib.info.DataType.DECIMAL;
            this.gsCharge.headerText = "=Fee";
            this.gsCharge.key = "charge";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "remark";
            // 
            // gsRemark
            // 
            this.gsRemark.headerText = "=Remark";
            this.gsRemark.key = "remark";
            // 
            // gsLoanRatio
            // 
            this.gsLoanRatio.dataType = lib.info.DataType.DECIMAL;
            this.gsLoanRatio.decimalPlaces = -1;
            this.gsLoanRatio.headerText = "=LoanRatio";
            this.gsLoanRatio.key = "loan_ratio";
            // 
            // gsDepositRatio
            // 
            this.gsDepositRatio.dataType = lib.info.DataType.DECIMAL;
            this.gsDepositRatio.decimalPlaces = -1;
            this.gsDepositRatio.headerText = "[Deposit] %";
            this.gsDepositRatio.key = "deposit_ratio";
            // 
            // gsDeposit
            // 
            this.gsDeposit.dataType = lib.info.DataType.DECIMAL;
            this.gsDeposit.decimalPlaces = -1;
            this.gsDeposit.headerText = "[DepositAmt]";
            this.gsDeposit.key = "deposit_amt";
            // 
            // gsInterestRate
            // 
            this.gsInterestRate.headerText = "[Interest] %";
            this.gsInterestRate.key = "interest_rate";
            // 
            // ViewProductIPOCancelledAppDetail
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridData});
            this.keyFields = "client_acc_id";
            this.keyFieldsErrorMsg = "[ClientAcc]";
            this.Name = "ViewProductIPOCancelledAppDetail";
            this.Size = new System.Drawing.Size(640, 324);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public override void initializeUI()
        {
            // Base setup runs first, so this HideSelection value is applied after it.
            base.initializeUI();

            this.gridData.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
        }

        public void retrieveIPOInfo(string a_ipo_id)
        {
            ParameterRow param = new ParameterRow();
            // The IPO id is passed under the parameter name "id" to the named query.
            param.addParameter("id", a_ipo_id);
            lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewProductIPOCancelledAppDetail.GetIPOInfo", param);
        }

        protected override  UIDetailDataRowInputView createInputView()
        {
            // Returns null, so this view supplies no input form for editing rows.
            return null;
        }

        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            try
            {
                // Rows whose data is not a DataRowView are left unformatted.
                System.Data.DataRowView dr = e.Row.DataRow as System.Data.DataRowView;
                if (dr != null)
                {
                    decimal tmp_loan_ratio = Library.toDecimal(dr["loan_ratio"]);
                
                    // A zero loan ratio blanks both ratio cells. Otherwise the deposit ratio is
                    // the rest of 100, e.g. a loan_ratio of 60 shows "60%" and "40%".
                    e.Row.Cells["loan_ratio"].Value = (tmp_loan_ratio == 0) ? string.Empty : tmp_loan_ratio.ToString() + "%";
                    e.Row.Cells["deposit_ratio"].Value = (tmp_loan_ratio == 0) ? string.Empty : (100 - tmp_loan_ratio).ToString() + "%";
                    // The deposit amount is filled even when the ratio is zero, e.g. an amount of
                    // 1000 and a loan_amt of 600 give 400.
                    e.Row.Cells["deposit_amt"].Value = Library.toDecimal(dr["amount"]) - Library.toDecimal(dr["loan_amt"]);

                    decimal tmp_int_rate = Library.toDecimal(dr["interest_rate"]);
                
                    // The interest rate follows the same rule: zero shows blank and 2.5 shows
                    // "2.5%".
                    e.Row.Cells["interest_rate"].Value = (tmp_int_rate == 0) ? string.Empty : tmp_int_rate.ToString() + "%";
                }
            }
            catch (Exception ex)
            {
                // Any failure while formatting a row goes to Library.errHandle instead of leaving
                // the grid's row-load event.
                lib.util.Library.errHandle(this, ex);
            }
        }
	}
}
