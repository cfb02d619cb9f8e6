using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.util;

namespace obmeno.ui
{
	/// <summary>
	/// The balance page of the client position screen: cash, market value, unsettled amounts, interest and withdrawable amount of one client account, a row for each currency.
	/// </summary>
	public class ViewClientAccBalance : UIView
	{
		#region fields
		public UIGrid grid;
		private UIGridColumnStyle gs0;
		private UIGridColumnStyle gs1;
		private UIGridColumnStyle gs2;
		private UIGridColumnStyle gs3;
		private UIGridColumnStyle gs4;
		private UIGridColumnStyle gs5;
		private UIGridColumnStyle gs6;
		private UIGridColumnStyle gs7;
		private UIGridColumnStyle gs8;
		private UIGridColumnStyle gs9;
		private IContainer components;
		#endregion

		public ViewClientAccBalance()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region designer
		private void InitializeComponent()
		{
			this.components = new Container();
			this.grid = new UIGrid();
			this.gs0 = new UIGridColumnStyle(this.components);
			this.gs1 = new UIGridColumnStyle(this.components);
			this.gs2 = new UIGridColumnStyle(this.components);
			this.gs3 = new UIGridColumnStyle(this.components);
			this.gs4 = new UIGridColumnStyle(this.components);
			this.gs5 = new UIGridColumnStyle(this.components);
			this.gs6 = new UIGridColumnStyle(this.components);
			this.gs7 = new UIGridColumnStyle(this.components);
			this.gs8 = new UIGridColumnStyle(this.components);
			this.gs9 = new UIGridColumnStyle(this.components);
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.grid.Dock = DockStyle.Fill;
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowDelete = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.Row;
			this.grid.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] { this.gs0, this.gs1, this.gs2, this.gs3, this.gs4, this.gs5, this.gs6, this.gs7, this.gs8, this.gs9 });
			this.grid.Location = new Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new Size(600, 300);
			this.grid.TabIndex = 0;
			this.gs0.headerText = "=Ccy";
			this.gs0.key = "ccy";
			this.gs1.dataType = DataType.Decimal;
			this.gs1.formatString = "#,##0.00";
			this.gs1.headerText = "=CashOnHand";
			this.gs1.key = "cash_on_hand";
			this.gs2.dataType = DataType.Decimal;
			this.gs2.formatString = "#,##0.00";
			this.gs2.headerText = "=MarketValue";
			this.gs2.key = "mv";
			this.gs3.dataType = DataType.Decimal;
			this.gs3.formatString = "#,##0.00";
			this.gs3.headerText = "=CashOnHold";
			this.gs3.key = "cash_on_hold";
			this.gs4.dataType = DataType.Decimal;
			this.gs4.formatString = "#,##0.00";
			this.gs4.headerText = "=UnsettBuyAmt";
			this.gs4.key = "unsett_buy_amt";
			this.gs5.dataType = DataType.Decimal;
			this.gs5.formatString = "#,##0.00";
			this.gs5.headerText = "=UnsettSellAmt";
			this.gs5.key = "unsett_sell_amt";
			this.gs6.dataType = DataType.Decimal;
			this.gs6.formatString = "#,##0.00";
			this.gs6.headerText = "=DebitInterest";
			this.gs6.key = "db_int";
			this.gs7.dataType = DataType.Decimal;
			this.gs7.formatString = "#,##0.00";
			this.gs7.headerText = "=CreditInterest";
			this.gs7.key = "cr_int";
			this.gs8.dataType = DataType.Decimal;
			this.gs8.formatString = "#,##0.00";
			this.gs8.headerText = "=AvailWithdrawal";
			this.gs8.key = "avail_withdrawal";
			this.gs9.dataType = DataType.Decimal;
			this.gs9.formatString = "#,##0.00";
			this.gs9.headerText = "=MarginCall";
			this.gs9.key = "margin_call";
			this.Controls.Add(this.grid);
			this.Name = "ViewClientAccBalance";
			this.Size = new Size(600, 300);
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region methods
		/// <summary>
		/// Shows the balance of the account; an empty id clears the page.
		/// </summary>
		public void retrieveBalance(string a_cacc_id)
		{
			if (Library.isEmpty(a_cacc_id))
			{
				this.grid.DataSource = null;
				return;
			}
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("client_acc_id", a_cacc_id);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccBalance.GetBalance", l_param);
			l_table.TableName = "balance";
			this.grid.DataSource = l_table;
		}
		#endregion
	}
}
