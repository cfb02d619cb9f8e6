using System;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.service;
using lib.streaming;
using lib.ui.control;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The trades of one client account, a row a trade with its bought or sold quantity. The account's trade
	/// broadcasts read them again.
	/// </summary>
	public class ViewSPTrade : UIView
	{
		public UIGrid2 grid;
		public DataTable tableTrades;

		private string m_clientAccId;
		private BroadcastReceiver m_receiver = new BroadcastReceiver();

		public ViewSPTrade()
		{
			InitializeComponent();
			m_receiver.MessageReceived += delegate { setTrades(m_clientAccId, (DataTable)((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccTradingEngineData(m_clientAccId, new string[] { Constant.RelNames.cacc_trades_detail })[Constant.RelNames.cacc_trades_detail]); };
			this.Disposed += delegate { m_receiver.Dispose(); };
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
			// the filter goes to the server with the portfolio's refresh of the broadcast filter
			obmeno.streaming.ClientPortfolioFilter l_filter = new obmeno.streaming.ClientPortfolioFilter();
			l_filter.client_acc_id = a_cacc_id;
			m_receiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
			m_receiver.setFilter(l_filter, false);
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
