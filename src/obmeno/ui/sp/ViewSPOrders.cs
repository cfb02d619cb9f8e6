using System;
using System.Data;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.service;
using lib.streaming;
using lib.ui.control;
using obmeno.info;
using obmeno.order;
using obmeno.streaming;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The outstanding orders of one client account. Orders are cancelled, held (inactivated) or released
	/// (activated) through the trading engine: the selected ones, or all of them. The account's order broadcasts
	/// read the list again.
	/// </summary>
	public class ViewSPOrders : UIView
	{
		public UIGrid2 grid;
		public DSOrders dsOrders = new DSOrders();

		private string m_clientAccId;
		private BroadcastReceiver m_receiver = new BroadcastReceiver();

		public ViewSPOrders()
		{
			InitializeComponent();
			m_receiver.MessageReceived += delegate { setOrders(m_clientAccId, tradingEngine().getCaccOutstandOrders(m_clientAccId)); };
			this.Disposed += delegate { m_receiver.Dispose(); };
		}

		#region public method
		public void refreshScreenSetting()
		{
			grid.Headers[0].AdjustColumns(true, false);
		}

		public void setOrders(string a_cacc_id, DataTable a_table)
		{
			m_clientAccId = a_cacc_id;
			dsOrders.orders.Clear();
			if (a_table != null)
			{
				dsOrders.orders.Merge(a_table, false, MissingSchemaAction.Ignore);
			}
			grid.DataSource = dsOrders.orders;
			// the filter goes to the server with the portfolio's refresh of the broadcast filter
			ClientPortfolioOrderFilter l_filter = new ClientPortfolioOrderFilter(false);
			l_filter.setManagedCacc(new string[] { a_cacc_id });
			m_receiver.socketReceiver = lib.ui.appform.UIMainForm.activeMainForm.socketConnector;
			m_receiver.setFilter(l_filter, false);
		}

		public void cancelOrder()
		{
			cancelOrders(grid.getSelectedRows(), false);
		}

		public void activateOrder()
		{
			activateOrders(grid.getSelectedRows(), false);
		}

		public void inactivateOrder()
		{
			inactivateOrders(grid.getSelectedRows(), false);
		}

		/// <summary>Cancels the orders a_rows, or with a_all every outstanding order of the list.</summary>
		public void cancelOrders(DataRow[] a_rows, bool a_all)
		{
			foreach (DataRow l_row in rows(a_rows, a_all))
			{
				OrderCancelInfo l_info = new OrderCancelInfo(OrderInputChannel.TradingStation);
				l_info.order_id = Convert.ToString(l_row["order_id"]);
				l_row["order_status"] = tradingEngine().cancelOrder(l_info).returnValue;
				l_row["outstand_qty"] = 0m;
			}
		}

		/// <summary>Releases the held orders a_rows, or with a_all every outstanding order of the list.</summary>
		public void activateOrders(DataRow[] a_rows, bool a_all)
		{
			setHold(rows(a_rows, a_all), "N");
		}

		/// <summary>Holds the orders a_rows, or with a_all every outstanding order of the list, so they are not sent on.</summary>
		public void inactivateOrders(DataRow[] a_rows, bool a_all)
		{
			setHold(rows(a_rows, a_all), "Y");
		}
		#endregion

		#region private method
		private static ITradingEngine tradingEngine()
		{
			return (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
		}

		private DataRow[] rows(DataRow[] a_rows, bool a_all)
		{
			if (a_all)
			{
				return Array.FindAll(dsOrders.orders.Select(), delegate(DataRow r) { return OrderStatus.isOutstanding(Convert.ToString(r["order_status"])); });
			}
			return a_rows ?? new DataRow[0];
		}

		/// <summary>Sets the hold flag of each order's condition and sends the order again with its price and quantity.</summary>
		private void setHold(DataRow[] a_rows, string a_hold)
		{
			foreach (DataRow l_row in a_rows)
			{
				OrderCondition l_condition = new OrderCondition(Convert.ToString(l_row["hold_release_condition"]));
				l_condition.holdFlag = a_hold;
				OrderUpdateInfo l_info = new OrderUpdateInfo(OrderInputChannel.TradingStation);
				l_info.order_id = Convert.ToString(l_row["order_id"]);
				l_info.price = lib.util.Library.toDecimal(l_row["price"]);
				l_info.qty = lib.util.Library.toDecimal(l_row["qty"]);
				l_info.hold_release_condition = l_condition.getCondition();
				tradingEngine().updateOrder(l_info);
				l_row["hold_release_condition"] = l_info.hold_release_condition;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.grid = new UIGrid2();
			Header l_header = new Header();
			foreach (string l_column in new string[] { "order_no", "product_code", "bs_flag", "price", "qty", "outstand_qty", "order_status", "hold_release_condition", "create_time" })
			{
				Column l_col = new Column(l_column);
				l_col.Name = lib.info.ClientInfo.msg(l_column);
				l_header.Columns.Add(l_col);
			}
			this.grid.Headers.Add(l_header);
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.Controls.Add(this.grid);
			this.Name = "ViewSPOrders";
			this.Size = new System.Drawing.Size(400, 200);
		}
	}
}
