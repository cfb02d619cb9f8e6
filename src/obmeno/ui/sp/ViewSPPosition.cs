using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.service;
using lib.streaming;
using lib.ui.control;
using lib.util;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The futures and options positions of one client account (previous quantity, today's long and short,
	/// net quantity). With price updates enabled it keeps the products' nominal, bid and ask prices, which the
	/// portfolio's summary reads. The account's trades and product and cash moves read the positions again.
	/// </summary>
	public class ViewSPPosition : UIView
	{
		public UIGrid2 grid;
		public DataTable tablePortfolio;
		public Hashtable priceCache = new Hashtable();
		public Hashtable bidCache = new Hashtable();
		public Hashtable askCache = new Hashtable();

		private bool m_priceUpdate;
		private string m_clientAccId;
		private BroadcastReceiver m_receiver = new BroadcastReceiver();

		public ViewSPPosition()
		{
			InitializeComponent();
			m_receiver.MessageReceived += delegate { setPortfolio(m_clientAccId, (DataTable)((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccTradingEngineData(m_clientAccId, new string[] { Constant.RelNames.cacc_product_future_pos })[Constant.RelNames.cacc_product_future_pos]); };
			this.Disposed += delegate { m_receiver.Dispose(); };
		}

		#region public method
		/// <summary>Has the view keep the prices of the products it shows (priceCache, bidCache, askCache).</summary>
		public void enablePriceUpdate()
		{
			m_priceUpdate = true;
			refreshPrices();
		}

		public void refreshScreenSetting()
		{
			grid.Headers[0].AdjustColumns(true, false);
		}

		public void setPortfolio(string a_cacc_id, DataTable a_table)
		{
			m_clientAccId = a_cacc_id;
			tablePortfolio = a_table;
			grid.DataSource = a_table;
			refreshPrices();
			// the filter goes to the server with the portfolio's refresh of the broadcast filter
			obmeno.streaming.ClientPortfolioFilter l_filter = new obmeno.streaming.ClientPortfolioFilter();
			l_filter.client_acc_id = a_cacc_id;
			m_receiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
			m_receiver.setFilter(l_filter, false);
		}
		#endregion

		#region private method
		private void refreshPrices()
		{
			if (!m_priceUpdate || tablePortfolio == null)
			{
				return;
			}
			foreach (DataRow l_row in tablePortfolio.Rows)
			{
				string l_key = Convert.ToString(l_row["product_code"]);
				PriceFeedData l_price = MTSClientInfo.getPriceFeedData(Convert.ToString(l_row["exchange_code"]), l_key);
				if (l_price != null)
				{
					priceCache[l_key] = l_price.getEffectiveNominal();
					bidCache[l_key] = l_price.getEffectiveBid();
					askCache[l_key] = l_price.getEffectiveAsk();
				}
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.grid = new UIGrid2();
			Header l_header = new Header();
			foreach (string l_column in new string[] { "exchange_code", "product_code", "product_name", "prev_qty", "today_buy", "today_sell", "qty", "avg_cost", "nominal", "unrealized_pl" })
			{
				Column l_col = new Column(l_column);
				l_col.Name = lib.info.ClientInfo.msg(l_column);
				l_header.Columns.Add(l_col);
			}
			this.grid.Headers.Add(l_header);
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.Controls.Add(this.grid);
			this.Name = "ViewSPPosition";
			this.Size = new System.Drawing.Size(400, 200);
		}
	}
}
