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
	/// The transaction history page of the client position screen: cash and stock movements and trades of one client account between two dates.
	/// </summary>
	public class ViewClientAccTranHist : UIView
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
		private IContainer components;
		#endregion

		public ViewClientAccTranHist()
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
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			this.grid.Dock = DockStyle.Fill;
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowDelete = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.Row;
			this.grid.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] { this.gs0, this.gs1, this.gs2, this.gs3, this.gs4, this.gs5, this.gs6, this.gs7, this.gs8 });
			this.grid.Location = new Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new Size(600, 300);
			this.grid.TabIndex = 0;
			this.gs0.headerText = "=TranType";
			this.gs0.key = "tran_type";
			this.gs1.dataType = DataType.DateTime;
			this.gs1.formatString = "dd-MM-yyyy";
			this.gs1.headerText = "=Date";
			this.gs1.key = "tran_date";
			this.gs2.headerText = "=Ccy";
			this.gs2.key = "ccy";
			this.gs3.headerText = "=Exchange";
			this.gs3.key = "exchange_code";
			this.gs4.headerText = "=Product";
			this.gs4.key = "product_code";
			this.gs5.dataType = DataType.Decimal;
			this.gs5.formatString = "#,##0.000";
			this.gs5.headerText = "=Price";
			this.gs5.key = "price";
			this.gs6.dataType = DataType.Decimal;
			this.gs6.formatString = "#,##0";
			this.gs6.headerText = "=Qty";
			this.gs6.key = "qty";
			this.gs7.dataType = DataType.Decimal;
			this.gs7.formatString = "#,##0.00";
			this.gs7.headerText = "=Amount";
			this.gs7.key = "amt";
			this.gs8.headerText = "=Remark";
			this.gs8.key = "remark";
			this.Controls.Add(this.grid);
			this.Name = "ViewClientAccTranHist";
			this.Size = new Size(600, 300);
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region methods
		/// <summary>
		/// Shows the transactions of the account dated from a_date_from to a_date_to (both days included); an empty id clears the page.
		/// </summary>
		public void retrieveHistory(string a_cacc_id, DateTime a_date_from, DateTime a_date_to)
		{
			if (Library.isEmpty(a_cacc_id))
			{
				this.grid.DataSource = null;
				return;
			}
			ParameterRow l_param = new ParameterRow();
			l_param.addParameter("client_acc_id", a_cacc_id);
			l_param.addParameter("date_from", a_date_from.Date);
			l_param.addParameter("date_to", a_date_to.Date);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccTranHist.GetHistory", l_param);
			l_table.TableName = "tran_hist";
			this.grid.DataSource = l_table;
		}
		#endregion
	}
}
