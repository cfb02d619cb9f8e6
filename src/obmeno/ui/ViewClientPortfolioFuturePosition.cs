/*
 * Keeps a table of contract-based positions, one row per exchange, product and contract, and
 * values them against settlement prices. setPortfolio loads a snapshot, then handleMessageReceived
 * passes each trade-journal or product-move row to setProduct. setProduct adds the signed quantity
 * and cost, tracks today's buys and sells, and subscribes the product to the quote receiver.
 * Incoming quotes fill priceCache and trigger a throttled refreshSummary that recomputes pl,
 * base_pl and nominal on the UI thread. setOutstandingOrders writes pending order totals, and
 * enablePriceUpdate attaches the receiver to the main form's connector.
 */
using System;
using System.Data;
using System.Collections;
using lib.util;
using lib.ui.appform;
using obmeno.info;
using obmeno.order;
using obmeno.streaming;
using obmeno.pricefeed;
using obmeno.common;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewClientPortfolioFuturePosition.
	/// </summary>
	public class ViewClientPortfolioFuturePosition : lib.ui.control.UIView
	{
		#region init
		protected System.Data.DataSet dataSet;
		public System.Data.DataTable tablePortfolio;
		private System.Data.DataColumn colProCode;
		private System.Data.DataColumn colProName;
		private System.Data.DataColumn colProQty;
		private System.Data.DataColumn colProCcy;
		private System.Data.DataColumn colProNominal;
		private System.Data.DataColumn colProExchange;
		private System.Data.DataColumn colProOSBuy;
		private System.Data.DataColumn colProAction;
		private System.Data.DataColumn colProPl;
		private System.Data.DataView dataViewPortfolio;
		private System.Data.DataColumn colProOsSell;
		private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
		private System.Data.DataColumn colProPrevQty;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn8;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn colContract_month;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn colProductGroup;

		/// <summary>
		/// Built once in init and handed to BeginInvoke, so refreshSummary runs on the control's
		/// own thread rather than the quote receiver's.
		/// </summary>
		private System.Threading.WaitCallback funcAutoRefreshSummary;
        /// <summary>
        /// A one-element array holding null, passed as the single state argument of the
        /// WaitCallback.
        /// </summary>
        private object[] NULL_PARAM = new object[1];
		public ViewClientPortfolioFuturePosition()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			init();
		}

		private void init()
		{
			funcAutoRefreshSummary = new System.Threading.WaitCallback(autoRefreshSummary);

			// FindRows in setProduct searches with an {exchange_code, product_code} key, so this
			// sort must keep exactly these columns in this order.
			dataViewPortfolio.Sort = "exchange_code, product_code";
			// Adding contract_info lists the contracts of one product together.
			tablePortfolio.DefaultView.Sort = "exchange_code, product_code, contract_info";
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
			this.tablePortfolio = new System.Data.DataTable();
			this.colProAction = new System.Data.DataColumn();
			this.colProCode = new System.Data.DataColumn();
			this.colProName = new System.Data.DataColumn();
			this.colProQty = new System.Data.DataColumn();
			this.colProNominal = new System.Data.DataColumn();
			this.colProPl = new System.Data.DataColumn();
			this.colProPrevQty = new System.Data.DataColumn();
			this.colProOSBuy = new System.Data.DataColumn();
			this.colProOsSell = new System.Data.DataColumn();
			this.colProCcy = new System.Data.DataColumn();
			this.colProExchange = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.colProductGroup = new System.Data.DataColumn();
			this.colContract_month = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataSet = new System.Data.DataSet();
			this.dataViewPortfolio = new System.Data.DataView();
			this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tablePortfolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPortfolio)).BeginInit();
			this.SuspendLayout();
			// 
			// tablePortfolio
			// 
			this.tablePortfolio.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.colProAction,
																				 this.colProCode,
																				 this.colProName,
																				 this.colProQty,
																				 this.colProNominal,
																				 this.colProPl,
																				 this.colProPrevQty,
																				 this.colProOSBuy,
																				 this.colProOsSell,
																				 this.colProCcy,
																				 this.colProExchange,
																				 this.dataColumn6,
																				 this.dataColumn8,
																				 this.dataColumn13,
																				 this.dataColumn15,
																				 this.dataColumn21,
																				 this.colProductGroup,
																				 this.colContract_month,
																				 this.dataColumn19,
																				 this.dataColumn25});
			this.tablePortfolio.TableName = "portfolio";
			// 
			// colProAction
			// 
			this.colProAction.ColumnName = "action";
			// 
			// colProCode
			// 
			this.colProCode.ColumnName = "product_code";
			// 
			// colProName
			// 
			this.colProName.ColumnName = "product_name";
			// 
			// colProQty
			// 
			this.colProQty.ColumnName = "qty";
			this.colProQty.DataType = typeof(decimal);
			// 
			// colProNominal
			// 
			this.colProNominal.ColumnName = "nominal";
			this.colProNominal.DataType = typeof(decimal);
			// 
			// colProPl
			// 
			this.colProPl.ColumnName = "pl";
			this.colProPl.DataType = typeof(decimal);
			// 
			// colProPrevQty
			// 
			this.colProPrevQty.ColumnName = "prev_qty";
			this.colProPrevQty.DataType = typeof(decimal);
			// 
			// colProOSBuy
			// 
			this.colProOSBuy.ColumnName = "os_buy";
			this.colProOSBuy.DataType = typeof(decimal);
			// 
			// colProOsSell
			// 
			this.colProOsSell.ColumnName = "os_sell";
			this.colProOsSell.DataType = typeof(decimal);
			// 
			// colProCcy
			// 
			this.colProCcy.ColumnName = "ccy";
			// 
			// colProExchange
			// 
			this.colProExchange.Caption = "exchange_code";
			this.colProExchange.ColumnName = "exchange_code";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "today_buy";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "today_sell";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "contract_info";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "product_type";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "base_pl";
			this.dataColumn21.DataType = typeof(decimal);
			// 
			// colProductGroup
			// 
			this.colProductGroup.ColumnName = "product_group";
			// 
			// colContract_month
			// 
			this.colContract_month.Caption = "contract_month";
			this.colContract_month.ColumnName = "contract_month";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "cost";
			this.dataColumn19.DataType = typeof(decimal);
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "last_trade_msg_id";
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tablePortfolio});
			// 
			// dataViewPortfolio
			// 
			this.dataViewPortfolio.Table = this.tablePortfolio;
			// 
			// quoteReceiver
			// 
			this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
			// 
			// ViewClientPortfolioFuturePosition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Name = "ViewClientPortfolioFuturePosition";
			this.Size = new System.Drawing.Size(592, 315);
			((System.ComponentModel.ISupportInitialize)(this.tablePortfolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewPortfolio)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// a_sign (+1 buy or move, -1 sell) turns the row's qty and cost into deltas. For example,
		/// a sell of 3 costing 150 gives -3 and -150, so a held row of 5 costing 250 becomes 2 and
		/// 100, and today_sell grows by 3.
		/// </summary>
		private void setProduct(string a_trade_msg_id, DataRow a_row, 
			int a_sign, bool a_is_trade)
		{
			bool found = false;

			string exchange_code = a_row["exchange_code"].ToString();
			string product_code = a_row["product_code"].ToString();
			string contract_info = a_row["contract_info"].ToString();
			decimal nominal = Library.toDecimal(a_row["nominal"]);
			decimal cost = a_sign * Library.toDecimal(a_row["cost"]);
			decimal qty = a_sign * Library.toDecimal(a_row["qty"]);
			decimal size = Library.toDecimal(a_row["contract_size"]);

			foreach (DataRowView row in dataViewPortfolio.FindRows(new object[]{exchange_code, product_code}))
			{
				string info = row["contract_info"].ToString();

				if (info == contract_info || 
					Library.isEmpty(info) && Library.isEmpty(contract_info))
				{
					string trade_msg_id = row["last_trade_msg_id"].ToString();

					// Applied only when either id is empty or the stored id sorts before the
					// incoming one as a string. A repeated or older trade message (stored "0005",
					// incoming "0004") is ignored, so it is not counted twice.
					if (Library.isEmpty(a_trade_msg_id) ||
						Library.isEmpty(trade_msg_id) || 
						trade_msg_id.CompareTo(a_trade_msg_id) < 0)
					{
						try
						{
							// EndEdit sits in finally, so the row edit is closed even if a
							// conversion throws partway.
							row.BeginEdit();
							
							if (a_is_trade)
							{
								if (qty > 0)
								{
									row["today_buy"] = qty + Library.toDecimal(row["today_buy"]);
								}
								else if (qty < 0)
								{
									row["today_sell"] = -qty + Library.toDecimal(row["today_sell"]);
								}
							}

							decimal new_qty = qty + Library.toDecimal(row["qty"]);
							decimal new_cost = cost + Library.toDecimal(row["cost"]);
							row["qty"] = new_qty;
							row["cost"] = new_cost;
							// contract_size is replaced by the incoming row's value on every
							// applied update.
							row["contract_size"] = size;
							if (!Library.isEmpty(a_trade_msg_id))
							{
								row["last_trade_msg_id"] = a_trade_msg_id;
							}

							debugOut("qty=" + new_qty + ";cost=" + new_cost + ";nominal=" + 
								nominal + ";size=" + size);
						}
						finally
						{
							row.EndEdit();
						}
					}
					else
					{
						debugOut("update product pos ignored as trade_msg_id is outdated : " + 
							trade_msg_id + "<=" + a_trade_msg_id);
					}

					// Set even when the update was ignored, so a stale message never adds a second
					// row for the same contract.
					found = true;
				}
			}

			if (!found)
			{
				DataRow row = tablePortfolio.NewRow();
				// A new row copies only the identifying and rate fields. Quantity and cost take
				// the signed values computed above.
				Library.copyDataRow(a_row, row,
					"exchange_code, product_code, product_name, contract_info, contract_size, ccy, rate, product_type, product_group",
					null);
				row["qty"] = qty;

				if (a_is_trade)
				{
					if (qty > 0)
					{
						row["today_buy"] = qty;
					}
					else if (qty < 0)
					{
						row["today_sell"] = -qty;
					}
				}

				row["cost"] = cost;
				if (!Library.isEmpty(a_trade_msg_id))
				{
					row["last_trade_msg_id"] = a_trade_msg_id;
				}
				tablePortfolio.Rows.Add(row);
			}

			// Commits every edit so rows stay in the Unchanged state after each message.
			tablePortfolio.AcceptChanges();

			// Seeds the price cache from the message's nominal and subscribes the product so later
			// quotes reach quoteReceiver_MessageReceived.
			setPriceCache(exchange_code, product_code, nominal);

			quoteReceiver.registerProductCode(exchange_code, product_code);
		}

		/// <summary>
		/// Trade-journal rows count only for contract-based products with a Buy or Sell flag, and
		/// other flags are skipped. Product-move rows go in with sign +1 and no message id, so they
		/// bypass the ordering check and leave today's totals alone.
		/// </summary>
		public void handleMessageReceived(lib.streaming.BroadcastReceiverEventArgs e)
		{
			TradeJournalMessage trade_journal_message = e.data as TradeJournalMessage;

			if (trade_journal_message != null)
			{
				foreach (DataRow row in trade_journal_message.data.Rows)
				{
					string ccy = row["ccy"].ToString();
					string bs = row["bs_flag"].ToString();
					decimal rate = Library.toDecimal(row["rate"]);
					decimal cash_io = Library.toDecimal(row["cash_io"]);
					string trade_msg_id = row["trade_msg_id"].ToString();

					if (MTSInfo.isContractBasedProduct(row["product_type"].ToString()))
					{
						if (bs == BSFlag.Buy)
						{
							setProduct(trade_msg_id, row, 1, true);
						}
						else if (bs == BSFlag.Sell)
						{
							setProduct(trade_msg_id, row, -1, true);
						}
					}
				}
			}
			else {
				CaccProductMoveMessage cacc_product_move_message = e.data as CaccProductMoveMessage;

				if (cacc_product_move_message != null)
				{
					foreach (DataRow row in cacc_product_move_message.data.Rows)
					{
						setProduct(null, row, 1, false);
					}
                }
            }
        }

        /// <summary>
        /// Clear then Merge replaces the whole contents. By default, Merge also adds any columns
        /// the source has that this table lacks.
        /// </summary>
        public void setPortfolio(DataTable a_pos_table)
        {
            tablePortfolio.Clear();
            tablePortfolio.Merge(a_pos_table);
        }

		override public void initializeUI()
		{
			base.initializeUI();
		}

		///////////////////////// price update /////////////////////
		public void enablePriceUpdate()
		{
			// Requires the active main form to be a MainForm. The cast throws otherwise.
			quoteReceiver.quoteConnector = ((MainForm)UIMainForm.activeMainForm).priceQuoteConnector;
			quoteReceiver.quoteConnector.ensureConnected();
		}

		public void setOutstandingOrders(IDictionary a_os_buy, IDictionary a_os_sell)
		{
			IDictionary os_buy = a_os_buy;
			IDictionary os_sell = a_os_sell;

			foreach (DataRow row in tablePortfolio.Select())
			{
				string exchange_code = row["exchange_code"].ToString();
				string product_code = row["product_code"].ToString();
				string key = exchange_code + ":" + product_code;

				// Keyed "exchange:product" with the raw product code. A zero or absent total is
				// stored as DBNull, so the cell shows empty instead of 0.
				decimal dec_os = Library.toDecimal(os_buy[key]);
				row["os_buy"] = (dec_os == 0) ? System.DBNull.Value : (object)dec_os;

				dec_os = Library.toDecimal(os_sell[key]);
				row["os_sell"] = (dec_os == 0) ? System.DBNull.Value : (object)dec_os;
			}
		}

		public IDictionary priceCache = new Hashtable();
		private DateTime lastAutoRefreshSummaryTime = DateTime.MinValue;
		/// <summary>
		/// Only quotes carrying a Settlement value update the cache and request a refresh.
		/// </summary>
		private void quoteReceiver_MessageReceived(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e)
		{
			string nominal_str = e.data.getValue(PQField.Settlement);

			if (!Library.isEmpty(nominal_str))
			{
				decimal nominal = Library.toDecimal(nominal_str);
				setPriceCache(e.data.exchange_code, e.data.product_code, nominal);

				notifyAutoRefreshSummary();
			}
		}

		private void setPriceCache(string a_exchange, string a_code, decimal a_nominal)
		{
			// A zero nominal is never cached, so it cannot overwrite a known price.
			if (a_nominal != 0)
			{
				priceCache[a_exchange + ":" + MTSInfo.formatProductCode(a_exchange, a_code)] = a_nominal;
			}
		}

		/// <summary>
		/// Builds the same "exchange:formatted code" key that setPriceCache writes.
		/// </summary>
		private decimal getNominalFromCache(string a_exchange, string a_code)
		{
			return Library.toDecimal(priceCache[a_exchange + ":" + MTSInfo.formatProductCode(a_exchange, a_code)]);
		}

		private void notifyAutoRefreshSummary()
		{
			DateTime now = DateTime.Now;

			// Refreshes only when more than the configured number of seconds has passed since the
			// last one. With a setting of 5, a quote 3 s after a refresh is skipped and one at 6 s
			// triggers. Skipped quotes still update the cache, which the next refresh reads.
			if (now.AddSeconds(-MTSClientInfo.CurrentFeature.FuturesOptionsPortfolioAutoRefreshSummary).CompareTo(lastAutoRefreshSummaryTime) > 0)
			{
				lastAutoRefreshSummaryTime = now;
				// BeginInvoke queues the call and returns without waiting.
				BeginInvoke(funcAutoRefreshSummary, NULL_PARAM);
			}
		}

		private void autoRefreshSummary(object state)
		{
			refreshSummary();
		}
		///////////////////////// price update ////////////////////

		private void refreshSummary()
		{
			// Select() returns an array copy, so writing cells inside the loop does not disturb
			// the enumeration.
			foreach (DataRow row in tablePortfolio.Select())
			{
				string exchange_code = row["exchange_code"].ToString();
				string product_type = row["product_type"].ToString();
				string product_group = row["product_group"].ToString();
				decimal nominal = Library.toDecimal(priceCache[exchange_code + ":" + MTSInfo.formatProductCode(exchange_code, row["product_code"].ToString())]);

				if (nominal != 0)
				{
					decimal qty = Library.toDecimal(row["qty"]);
					decimal cost = Library.toDecimal(row["cost"]);
					decimal contract_size = Library.toDecimal(row["contract_size"]);
					decimal rate = Library.toDecimal(row["rate"]);
					int decimal_denom = Library.toInt(row["decimal_denom"]);

					decimal base_pl = 0;
					decimal pl = 0;

					// When garteToStockOption returns true, pl and base_pl stay 0 while nominal is
					// still written.
					if (!MTSInfo.garteToStockOption(exchange_code, product_type, product_group))
					{
						// cost holds the summed signed trade values. For example, a NAV price of
						// 102, qty 2, cost 200, size 50 and rate 7.8 gives pl (204-200)*50 = 200
						// and base_pl 1560, each rounded to 2 places.
						base_pl = Library.round((MTSInfo.toNAVPrice(nominal, decimal_denom) * qty - cost) * contract_size * rate, 2);
						pl = Library.round((MTSInfo.toNAVPrice(nominal, decimal_denom) * qty - cost) * contract_size, 2);
					}

					row["base_pl"] = base_pl;
					row["pl"] = pl;
					row["nominal"] = nominal;
				}
				else
				{
					// A row with no cached price is zeroed rather than keeping an older valuation.
					row["base_pl"] = 0;
					row["pl"] = 0;
					row["nominal"] = 0;
				}
			}
		}
	}
}
