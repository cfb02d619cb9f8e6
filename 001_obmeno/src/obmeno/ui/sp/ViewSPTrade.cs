using System;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.ui.control;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The trades of one client account, a row a trade with its bought or sold quantity.
	/// </summary>
	public class ViewSPTrade : UIView
	{
		public UIGrid2 grid;
		public DataTable tableTrades;

		private string m_clientAccId;

		public ViewSPTrade()
		{
			InitializeComponent();
		}

		#region public method
		public void refreshScreenSetting()
		{
			grid.Headers[0].AdjustColumns(true, false);
		}

		public void setTrades(string a_cacc_id, DataTable a_table)
		{
			m_clientAccId = a_cacc_id;
			tableTrades = a_table;
			grid.DataSource = a_table;
		}
		#endregion

		private void InitializeComponent()
		{
			this.grid = new UIGrid2();
			Header l_header = new Header();
			foreach (string l_column in new string[] { "product_code", "product_name", "buy_qty", "sell_qty", "price", "create_time", "order_no", "exch_trade_ref", "exchange_code" })
			{
				Column l_col = new Column(l_column);
				l_col.Name = lib.info.ClientInfo.msg(l_column);
				l_header.Columns.Add(l_col);
			}
			this.grid.Headers.Add(l_header);
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.Controls.Add(this.grid);
			this.Name = "ViewSPTrade";
			this.Size = new System.Drawing.Size(400, 200);
		}
	}
}
