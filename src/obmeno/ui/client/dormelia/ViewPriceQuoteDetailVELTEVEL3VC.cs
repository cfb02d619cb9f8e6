/*
 * Price quote detail form that renames itself to the VELTEVEL3 name, hides several labels and
 * sizes itself to the saved full or minimum dimensions. Incoming receiver messages hide the
 * circuit panel and are passed to handlePQRMessage. Helper methods fill the order depth, price
 * depth and trade ticker tables, capping depth at 10 rows. Clicks or Enter on the depth grids, and
 * clicks on the bid and ask boxes, push side, price and quantity into the order input screen.
 * Mouse clicks on a depth grid may also place an order directly or raise a quick-trade
 * confirmation. F1 rebuilds the VCM notification list and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.ui.events;
using lib.util;
using obmeno.control;
using mts.dde;
using obmeno.info;
using obmeno.pricefeed;
using Janus.Windows.GridEX;
using com.welronix.qualaza.hisnotify.entity;


namespace obmeno.ui.client.dormelia {
	/// <summary>
	/// Summary description for ViewPriceQuoteDetail.
	/// </summary>
	public class ViewPriceQuoteDetailVELTEVEL3VC : obmeno.ui.ViewPriceQuoteDetail
	{
		#region Constructors & Destructor
		/// <summary>
		/// The default format for displaying numbers.
		/// </summary>
		protected static readonly string DEFAULT_PRICE_FORMAT = "0.000";
		protected static readonly string DEFAULT_INDEX_FORMAT = "###,###.##";

		/// <summary>
		/// The text and backcolor for a Bid.
		/// </summary>
		protected static readonly Color BID_FORE_COLOR = Color.Navy;
		protected static readonly Color BID_BACK_COLOR = Color.Lavender;
		protected static readonly Color BID_BACK_COLOR_1 = Color.FromArgb(180, 188, 235);
		protected static readonly Color BID_BACK_COLOR_2 = Color.RoyalBlue;

		/// <summary>
		/// The text and backcolor for an Ask.
		/// </summary>
		protected static readonly Color ASK_FORE_COLOR = Color.DarkRed;
		protected static readonly Color ASK_BACK_COLOR = Color.MistyRose;
		protected static readonly Color ASK_BACK_COLOR_1 = Color.Pink;
		protected static readonly Color ASK_BACK_COLOR_2 = Color.FromArgb(210, 99, 105);

		public ViewPriceQuoteDetailVELTEVEL3VC() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Initialize UI
		public override void initializeUI() {
			this.lblNomLot.Hide();
			this.lblNominal.Hide();
			this.lblPriceSource.Hide();
			this.lblHighMarketPriceRange.Hide();
			this.lblLowMarketPriceRange.Hide();
			this.lblValueChartText.Hide();
			this.lblVolumeChartText.Hide();
			this.lblTradeTickerText.Hide();
			this.circuitPage.ShowCircuitInformation = true;
			this.circuitPage.ShowTradePriceInformation = false;
			this.circuitPage.ShowVolumeLimitInformation = false;
			this.lblNomLot.Visible = false;
			this.lblNominal.Visible = false;
			// The price source label appears only when the fund info source is "V".
			this.lblPriceSource.Visible = (MTSGlobals.FUND_INFO_SRC == "V");
			// The Name is set to the VELTEVEL3 value here, replacing the VC name given in
			// InitializeComponent.
			this.Name = "ViewPriceQuoteDetailVELTEVEL3";
			this.lblBidTitle.Text = "BID(B)";
			this.lblAskTitle.Text = "OFFER(S)";
			this.lblBid.Text = "BID/OFFER";
			this.lblAsk.Text = "BID/OFFER";
			this.MainPanel.BackColor = this.ThemeColor;

			txtPrice.ForeColor = VerticalLabel.STR_COLOR;
			txtBid.ForeColor = VerticalLabel.BID_COLOR;
			txtAsk.ForeColor = VerticalLabel.ASK_COLOR;
			// Full view or minimum view decides which buy/sell controls are visible.
			setBuyOrSellModeVisible(bFullView);
			cboAccount.SelectedDataValue = MTSGlobals.loginInfo.UserID;
			cboAccount.Leave += new System.EventHandler(txtCacc_Leave);
			NominalBidAskPrices.Visible = false;
		}
		#endregion

		#region Initialize UI Form
		/// <summary>
		/// The <code>initializeUIForm</code> initializes the user interface
		/// controls of this form.
		/// </summary>
		public override void initializeUIForm() {
			// init must run before sizing so the depth flags, the opened-product list and the
			// receiver subscription exist. A null FormDimensions makes the sizing lines throw.
			init();
			Width = bFullView ? miscSettings.FormDimensions.FullSizeWidth : miscSettings.FormDimensions.MinSizeWidth;
			Height = bFullView ? miscSettings.FormDimensions.FullSizeHeight : miscSettings.FormDimensions.MinSizeHeight;
		}
		#endregion

		#region Exchange Related Stuff
		public override bool isExchangeSupported(string a_exchange) {
			return true;
		}
		#endregion

		#region Private Method

		/// <summary>
		/// Resets both depth insert flags and starts an empty list of opened product keys. Each
		/// call adds another receiver subscription, so running it twice would handle each message
		/// twice.
		/// </summary>
		private void init() {
			m_insert_bid_as_new_record = false;
			m_insert_ask_as_new_record = false;
			m_product_code_opened = new ArrayList();

			this.receiver.MessageReceived +=
				new PriceQuoteReceiverEventHandler(receiver_MessageReceived);
		}
		#endregion

		#region Dispose

		protected override void Dispose(bool disposing) {
			// The nominal price helper is a shared instance that the other quote forms still use,
			// so closing this form leaves it alone.
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewPriceQuoteDetailVELTEVEL3VC
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(580, 583);
			this.Location = new System.Drawing.Point(0, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewPriceQuoteDetailVELTEVEL3VC";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Price Quote - Detail";
			this.Load += new System.EventHandler(this.ViewPriceQuoteDetailVELTEVEL3_Load);

		}
		#endregion
		#region Misc

		private void clearScreen() {
			txtPrice.Text = "";
			txtBid.Text = "";
			txtAsk.Text = "";
			txtLo.Text = "";
			txtHi.Text = "";

			txtOpIndex.Text = "";
			txtHiIndex.Text = "";
			txtLoIndex.Text = "";
			txtChg.Text = "";
			txtPctChg.Text = "";
			txtVol.Text = "";
			txtTurnover.Text = "";
			txtTu.Text = "";

			// Binding empty lists clears all four depth grids.
			gridODBid.SetDataBinding((new ArrayList()), "");
			gridODAsk.SetDataBinding((new ArrayList()), "");
			gridPDBid.SetDataBinding((new ArrayList()), "");
			gridPDAsk.SetDataBinding((new ArrayList()), "");

			circuitPage.RestPrevClose();
		}

		private Color getColor(decimal a_num) {

			// Zero shows grey, a rise red and a fall green.
			if (a_num == 0) {
				return Color.Gray;
			} else if (a_num > 0) {
				return Color.Red;
			} else {
				return Color.Green;
			}
		}

		private MTSInfo.MarketStatus getMarketStatus(string a_exchgCode, string a_status) {
			ProductInfo l_marketStatusInfo
				= MTSInfo.getProductInfo(CodeMaintInfo.MKT_MAINT_STATUS, a_exchgCode);
			return l_marketStatusInfo.getMarketStatus(a_status.ToString());
		}

		private string formatNumber(decimal a_num) {
			// Uses three decimals, so 12.5 becomes "12.500".
			return a_num.ToString(DEFAULT_PRICE_FORMAT);
		}

		private void fillOrderDepth(IList a_values, DataTable a_table) {

			lblHighMarketPriceRange.Text = "";
			lblLowMarketPriceRange.Text = "";

			if (a_values == null)
				return;

			bool l_isPNX = obmeno.common.MTSGlobals.SelectedExchange == obmeno.common.MTSGlobals.EXCH_CODE_PNX;

			// Rows already in a_table count toward the cap of 10, so an unflushed table accepts
			// fewer new rows.
			foreach (DataRow l_row in a_values) {
				if (a_table.Rows.Count >= 10) {
					break;
				}

				// The values must stay in the target table's column order. For PNX the masked
				// quantity replaces OrdQty, and PID fills both of the last two columns.
				a_table.Rows.Add(new object[] {
					MTSGlobals.nullToEmptyString(l_row["Bid_Ask_ind"]),
					MTSGlobals.nullToEmptyString(l_row["Lvl"]),
					MTSGlobals.nullToEmptyString(l_row["PBid_Ask"]),
					MTSGlobals.nullToEmptyString(l_row["LogBid_Ask"]),
					MTSGlobals.nullToEmptyString(l_row["MarAcc"]),
					MSGCodeInfo.getColorByMSGData(l_row["PChg"]),
					l_isPNX ? MTSGlobals.nullToEmptyString(l_row["MaskOrdQty"]) : MTSGlobals.nullToEmptyString(l_row["OrdQty"]),
					MTSGlobals.nullToEmptyString(l_row["ChgInd"]),
					MTSGlobals.nullToEmptyString(l_row["PID"]),
					MTSGlobals.nullToEmptyString(l_row["PID"])
				});

				// The range labels end up showing the PLvl of the last bid row and the last ask
				// row added. A side missing from a_values leaves its label empty.
				switch (MTSGlobals.nullToEmptyString(l_row["Bid_Ask_ind"])) {
					case "B":
						{
							lblHighMarketPriceRange.Text = MTSGlobals.nullToEmptyString(l_row["PLvl"]);
						}
						break;
					case "S":
						{
							lblLowMarketPriceRange.Text = MTSGlobals.nullToEmptyString(l_row["PLvl"]);
						}
						break;
				}
			}
		}

		private void debugOut(object a_msg, params object[] a_param) {
			base.debugOut(this, a_msg, a_param);
		}

		private void fillTradeTicker(IList a_values, DataTable a_table) {
			int l_sequence;
			int i = 0, l_start_index = 0;

			if (a_values == null)
				return;

			int l_count = a_values.Count;

			// Only the newest MAX_CHART_DATA_NUM + NEW_DATA_PADDING entries are processed. For
			// example, 130 entries with a sum of 100 start at index 30.
			if (l_count > MAX_CHART_DATA_NUM + NEW_DATA_PADDING) {
				l_start_index = l_count - MAX_CHART_DATA_NUM - NEW_DATA_PADDING;
			}

			// The first call clears the table and allocates 20 empty slots; later calls keep
			// existing rows.
			if (prevDateTimeTradeTicker == null) {
				a_table.Rows.Clear();

				prevDateTimeTradeTicker = new string[20];

				for (int k = 0; k < 20; k++) {
					prevDateTimeTradeTicker[k] = "";
				}
			}

			for (i = l_start_index; i < l_count; i++) {
				DataRow l_row = (DataRow)a_values[i];

				// A missing or non-numeric Sequence makes int.Parse throw.
				l_sequence = int.Parse(MTSGlobals.nullToEmptyString(l_row["Sequence"]));
				l_sequence = l_sequence % 20;

				// The first row with the same sequence is removed before the new one is added, so
				// an updated trade moves to the bottom instead of appearing twice.
				for (int j = 0; j < a_table.Rows.Count; j++) {
					if (a_table.Rows[j]["Seq"].ToString() == MTSGlobals.nullToEmptyString(l_row["Sequence"])) {
						a_table.Rows.RemoveAt(j);
						break;
					}
				}

				a_table.Rows.Add(new object[] {
					MTSGlobals.nullToEmptyString(l_row["Side"]),
					PriceQuoteUtil.timeStrToDateTimeLong(MTSGlobals.nullToEmptyString(l_row["Date"])).ToString(DateTimeConst.DDMMMyyyy),
					MTSGlobals.nullToEmptyString(l_row["Time"]),
					MTSGlobals.nullToEmptyString(l_row["Inc"]),
					MTSGlobals.nullToEmptyString(l_row["Px"]),
					MTSGlobals.nullToEmptyString(l_row["Qty"]),
					MTSGlobals.nullToEmptyString(l_row["Seller"]),
					MTSGlobals.nullToEmptyString(l_row["Buyer"]),
					MTSGlobals.nullToEmptyString(l_row["Sequence"])

				});
			}
			for (int i1 = 0; i1 < gridTrades.RootTable.Columns.Count; i1++)
			{
				// Each column width is raised and then lowered by one, so the net width is
				// unchanged but it is assigned twice.
				gridTrades.RootTable.Columns[i1].Width += 1;				
				gridTrades.RootTable.Columns[i1].Width -= 1;				
			}

		}
		#endregion
		#region PDPQ
		protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, string a_value) {
			// Returns exactly what the base handler returns; nothing is added for this form.
			if (!base.handlePQField(a_summary_row, a_key, a_value)) {
				return false;
			}
			return true;
		}

		protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value) {
			if (!base.handlePQFieldList(a_summary_row, a_key, a_value)) {
				return false;
			}

			return true;
		}

		protected virtual void gridPDBid_MouseDown(object sender, MouseEventArgs e) {
		}
		protected virtual void gridPDAsk_MouseDown(object sender, MouseEventArgs e) {
		}

		#endregion
		#region OD
		private void formatODGridRow(RowLoadEventArgs e) {
			string l_val;
			// Only the first column keyed OrdChg is examined; a row without one keeps its
			// formatting.
			foreach (GridEXColumn l_colum in e.Row.Grid.GetRow().Table.Columns) {
				if (l_colum.Key == "OrdChg") {
					l_val = MTSGlobals.nullToEmptyString(e.Row.Grid.GetValue(l_colum));
					// Codes 1, 2, 4 and 5 make the OrdStkChg cell bold red, and 3 and 6 make it
					// bold blue. Anything else, including empty, gives plain blue.
					if (l_val == "1"
						|| l_val == "2") {
						e.Row.Cells["OrdStkChg"].FormatStyle.ForeColor = Color.Red;
						e.Row.Cells["OrdStkChg"].FormatStyle.FontBold = TriState.True;
					} else if (l_val == "3") {
						e.Row.Cells["OrdStkChg"].FormatStyle.ForeColor = Color.Blue;
						e.Row.Cells["OrdStkChg"].FormatStyle.FontBold = TriState.True;
					} else if (l_val == "4"
						|| l_val == "5") {
						e.Row.Cells["OrdStkChg"].FormatStyle.ForeColor = Color.Red;
						e.Row.Cells["OrdStkChg"].FormatStyle.FontBold = TriState.True;
					} else if (l_val == "6") {
						e.Row.Cells["OrdStkChg"].FormatStyle.ForeColor = Color.Blue;
						e.Row.Cells["OrdStkChg"].FormatStyle.FontBold = TriState.True;
					} else {
						e.Row.Cells["OrdStkChg"].FormatStyle.ForeColor = Color.Blue;
						e.Row.Cells["OrdStkChg"].FormatStyle.FontBold = TriState.False;
					}
					break;
				}
			}
		}
		private void gridODBid_FormattingRow(object sender, RowLoadEventArgs e) {
			this.formatODGridRow(e);
		}
		private void gridODAsk_FormattingRow(object sender, RowLoadEventArgs e) {
			this.formatODGridRow(e);
		}
		#endregion
		#region Receiver
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e) {
			// The circuit panel is hidden on every message before the message is handled.
			circuitPage.CircuitPanel.Visible = false;
			handlePQRMessage(e.Data);
		}
		#endregion

		#region 
		private void displayIndex() {
			txtOpIndex.Text = formatNumber(l_htable.getNonZeroDecimalValue(PQField.IndexOpen));
			txtHiIndex.Text = formatNumber(l_htable.getNonZeroDecimalValue(PQField.IndexHigh));
			txtLoIndex.Text = formatNumber(l_htable.getNonZeroDecimalValue(PQField.IndexLow));
		}
		#endregion
		#region Depth
		private void fillPriceDepth(IList a_values, DataTable a_table) {
			int l_index = 0;
			lblNumberOfBuys.Text = "";
			lblNumberOfSells.Text = "";

			if (a_values == null)
				return;

			bool l_isPNX = obmeno.common.MTSGlobals.SelectedExchange == obmeno.common.MTSGlobals.EXCH_CODE_PNX;

			foreach (DataRow l_row in a_values) {
				// As with order depth, rows already present count toward the cap of 10.
				if (a_table.Rows.Count >= 10) {
					break;
				}

				// The nominal column is computed by the shared helper from the side, the price and
				// the previous close.
				a_table.Rows.Add(new object[] {
					MTSGlobals.nullToEmptyString(l_row["Bid_Ask_ind"]),
					MTSGlobals.nullToEmptyString(l_row["Lvl"]),
					MTSGlobals.nullToEmptyString(l_row["PBid_Ask"]),
					MTSGlobals.nullToEmptyString(l_row["LogBid_Ask"]),
					MTSGlobals.nullToEmptyString(l_row["MarAcc"]),
					MTSGlobals.nullToEmptyString(l_row["PID"]),
					MSGCodeInfo.getColorByMSGData(l_row["PChg"]),
					l_isPNX ? MTSGlobals.nullToEmptyString(l_row["MaskOrdQty"]) : MTSGlobals.nullToEmptyString(l_row["OrdQty"]),
					MTSGlobals.nullToEmptyString(l_row["CumOrdQty"]),
					Convert.ToString(NominalBidAskPricesHelper.Instance.ConvertToNominalPrice(
									 MTSGlobals.nullToEmptyString(l_row["Bid_Ask_ind"]),
									 MTSGlobals.nullToEmptyString(l_row["PBid_Ask"]),
									 prevClosePrice)),
					MTSGlobals.nullToEmptyString(l_row["ChgInd"]),
					MTSGlobals.nullToEmptyString(l_row["ChgInd"])
				});

				// The row just appended is last, so its index is Count - 1.
				l_index = a_table.Rows.Count - 1;

				switch (MTSGlobals.nullToEmptyString(l_row["Bid_Ask_ind"])) {
					// When the bid flag is set, a copy of the new bid row is inserted at the top
					// and the original, now at l_index + 1, is removed. Otherwise the row is
					// marked MODIFY and the ask flag is set. Only init clears these flags, so the
					// first bid after init is marked and later asks are re-added as new rows.
					case "B":
						{
							if (m_insert_bid_as_new_record) {
								DataRow l_new_row = a_table.NewRow();
								l_new_row.ItemArray = a_table.Rows[l_index].ItemArray;
								a_table.Rows.InsertAt(l_new_row, 0);
								a_table.Rows.RemoveAt(l_index + 1);
							} else {
								a_table.Rows[l_index][ColumnName.DepthChangeInd] =
									PriceDepthChangeInd.MODIFY;

								m_insert_ask_as_new_record = true;
							}

							lblNumberOfBuys.Text = MTSGlobals.nullToEmptyString(l_row["NumBid_Ask"]);
						}
						break;
					case "S":
						{
							if (m_insert_ask_as_new_record) {
								// Appends a copy and removes the original, so the ask row stays
								// last as a fresh row without the MODIFY marker.
								a_table.Rows.Add(a_table.Rows[l_index].ItemArray);
								a_table.Rows.RemoveAt(l_index);
							} else {
								a_table.Rows[l_index][ColumnName.DepthChangeInd] =
									PriceDepthChangeInd.MODIFY;

								m_insert_bid_as_new_record = true;
							}

							// Each count label shows NumBid_Ask from the last row of its side.
							lblNumberOfSells.Text = MTSGlobals.nullToEmptyString(l_row["NumBid_Ask"]);
						}
						break;
				}

			}
		}

		/// <summary>
		/// Handles the mouse down event for the price depth grids - bid and ask.
		/// </summary>
		/// <param name="a_bs"> B if bid, S if ask.</param>
		/// <param name="a_grid"> The price depth grid, either bid or ask. </param>
		/// <param name="e"></param>
		private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, MouseEventArgs e) {
			// Does nothing on an empty grid or without the fast order permission.
			if (a_grid.IsEmpty
				|| !MTSGlobals.checkExchangePermission(MTSGlobals.permission_list, TRDPermission.PERMISSION_FAST_ORDER)) {
				return;
			}
			HitTestInfo l_hit = a_grid.HitTest(e.X, e.Y);
			if (l_hit.Column != null) {
				// Acts on a hit in any row or on the Price column header. With no row hit, price
				// and quantity stay 0.
				if (l_hit.Row.HasValue || // l_hit.Row.Value is int. row idx
					l_hit.Column.Key == ColumnName.Price) {

					decimal l_price = 0;
					decimal l_qty = 0;
					if (l_hit.Row != null) {
						// The price comes from column index 2 of the clicked row.
						l_price = MTSGlobals.convertStrToDecimal(a_grid.GetValue(2, l_hit.RowIndex).ToString());
						l_qty = this.getAutoFillQty(a_bs, l_hit.RowIndex);
					}

					//Fast BS not allowed. Change to normal BS
					bool l_fast_order = false;

					if (a_bs == MTSConst.BUY) {
						// Both sides use the same test. The direct order path is taken when the
						// fast buy/sell flag is off, or when the fast buy/sell state is invalid
						// and the selective quick trade permission is held.
						l_fast_order = !MTSGlobals._FastBuySellFlag_
							|| (m_invalidFastBS
								&& MTSGlobals.checkExchangePermission(MTSGlobals.permission_list, TRDPermission.PERMISSION_SELECTIVE_QUICK_TRD));
					} else {
						l_fast_order = !MTSGlobals._FastBuySellFlag_
							|| (m_invalidFastBS
								&& MTSGlobals.checkExchangePermission(MTSGlobals.permission_list, TRDPermission.PERMISSION_SELECTIVE_QUICK_TRD));
					}

					quickTradeModeActivate = !l_fast_order;

					// The global order key info is filled before either path, so the confirmation
					// box and the direct order see the same values.
					MTSGlobals.ordKeyInfo.Side = (a_bs == MTSConst.BUY) ? "B" : "S";
					MTSGlobals.ordKeyInfo.Ex = m_info.getCurrentExchangeCode();
					MTSGlobals.ordKeyInfo.ProdCode = m_info.getCurrentProductCode();

					MTSGlobals.ordKeyInfo.Px = l_price.ToString();
					MTSGlobals.ordKeyInfo.Qty = l_qty.ToString();
					MTSGlobals.ordKeyInfo.TradingAcc = txtCacc.Text;
					MTSGlobals.ordKeyInfo.Vol = volume;
					MTSGlobals.ordKeyInfo.Okw = keyword;
					MTSGlobals.ordKeyInfo.Lid = lid;

					if (l_fast_order) {
						//On fast trade, display warning message before buy / sell.
						//(note: internet and gateway is already checked beforehand)
						quickTrdMsgBox(l_price.ToString(), l_qty.ToString(), a_bs);
					} else {
						//Normal trade
						m_fastBuySellOrdLogData = "";

						MTSGlobals.ordTrdInput(m_info.getCurrentExchangeCode(),
							m_info.getCurrentProductCode(), a_bs,
							l_price.ToString(), l_qty.ToString(),
							false, txtCacc.Text,
							volume, keyword,
							lid);
					}

					// The order input screen is filled as a limit order on both paths.
					fillDataToOrderInputScreen(a_bs, m_info.getCurrentExchangeCode(),
						m_info.getCurrentProductCode(),
						ORDER_TYPE_LIMIT_ORDER,
						l_price, l_qty);
				}
			}
		}
		#endregion
		#region Event Handlers

		private void menuFitToSmall_Click(object sender, EventArgs e) {
			this.Width = miscSettings.FormDimensions.MinSizeWidth;
			this.Height = miscSettings.FormDimensions.MinSizeHeight;
		}

		private void menuFitToNormal_Click(object sender, EventArgs e) {
			this.Width = miscSettings.FormDimensions.FullSizeWidth;
			this.Height = miscSettings.FormDimensions.FullSizeHeight;
		}

		private void ViewPriceQuoteDetailVELTEVEL3_Load(object sender, EventArgs e) {
			this.ControlBox = false;

			this.Text = "Market Data - Detail";
			setMarketNews();
		}
		#region PQ

		private void txtBid_MouseDown(object sender, MouseEventArgs e) {
			this.setPrice(MTSConst.BUY, e);
		}
		private void lblBid_MouseDown(object sender, MouseEventArgs e) {
			this.setPrice(MTSConst.BUY, e);
		}
		private void txtAsk_MouseDown(object sender, MouseEventArgs e) {
			this.setPrice(MTSConst.SELL, e);
		}

		private void lblAsk_MouseDown(object sender, MouseEventArgs e) {
			this.setPrice(MTSConst.SELL, e);
		}
		#endregion
		#region Fill Data
		/// <summary>
		/// Fills price, buy/sell flag, qty and quoted code to the order input
		/// screen.
		/// </summary>
		/// <param name="a_bs"> B if BUY, S if SELL. </param>
		/// <param name="a_exchange"> Exchange code to be filled. </param>
		/// <param name="a_product_code"> Product code to be filled. </param>
		/// <param name="a_order_type"> Order type to be filled. </param>
		/// <param name="a_price"> Order price to be filled. </param>
		/// <param name="a_qty">
		/// Default order quantity, if not 0, will be filled into qty textbox.
		/// </param>
		protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange,
			string a_product_code, string a_order_type, decimal a_price, decimal a_qty) {
			// Passes the form's account code and the current low price text along with side, price
			// and quantity. The remaining arguments are fixed literals.
			ViewOrderInput l_ord_input_view = (ViewOrderInput)UIFunctionFormUtility.
				getViewObject(FunMenu.ORS_ORD_INPUT, param);

			l_ord_input_view.setValue(a_bs, a_exchange, a_product_code,
				this.ClientAccCode, a_order_type,
				a_price, "", "1", "D", "0", a_qty, false, false, false
				, this.cboAccount.SelectedDataValue.ToString(),
				this.txtLo.Text);

			//Do not change the order type when change product in the order screen
			l_ord_input_view.show_limitOrder = (show_limitOrder) ? "1" : "0";

			Form l_inputViewForm = l_ord_input_view.getUIForm();

			// Brings the form forward, shows it and gives it focus before resetting the order
			// type, so the reset acts on a visible form. The view is assumed to be a
			// ViewOrderInputVELTEVEL3; any other type makes the casts throw.
			l_inputViewForm.BringToFront();
			l_inputViewForm.Show();
			l_inputViewForm.Activate();
			((ViewOrderInputVELTEVEL3)l_ord_input_view).resetOrderType(l_inputViewForm);

			//focus on buy/sell button
			((ViewOrderInputVELTEVEL3)l_ord_input_view).focusBuyButton();
		}

		#endregion
		#region AUTO FILL

		/// <summary>
		/// Auto-fills the qty from depth to the order input screen if
		/// it is the most important row.
		/// </summary>
		/// <param name="a_bs">
		/// The buy / sell flag.
		/// B if Buy, S if Sell.
		/// </param>
		/// <param name="a_row_idx">
		/// The row index in the grid, either bid or ask.
		/// </param>
		private decimal getAutoFillQty(string a_bs, int a_row_idx) {
			DataTable l_bid_grid_table = (DataTable)gridPDBid.DataSource;
			DataTable l_ask_grid_table = (DataTable)gridPDAsk.DataSource;

			// Both depth tables must have rows, otherwise the result is 0. A DataSource that is
			// not a DataTable makes the casts throw.
			if (l_bid_grid_table.Rows.Count <= 0
				|| l_ask_grid_table.Rows.Count <= 0) {
				return 0;
			}

			string l_changed_ind_bid =
				MTSGlobals.nullToEmptyString(l_bid_grid_table.Rows[0]
				[ColumnName.DepthChangeInd]);

			string l_changed_ind_ask =
				MTSGlobals.nullToEmptyString(l_ask_grid_table.Rows[0]
				[ColumnName.DepthChangeInd]);

			// A quantity is given only for row 0, and only when the top row's change indicator
			// passes checkValidIndForPendingOrder. Clicking bid row 2, for example, gives 0.
			if (a_bs == "B"
				&& checkValidIndForPendingOrder(l_changed_ind_bid)
				&& a_row_idx == 0) {
				// OrdQty is read through the grid's GetValue, and a DBNull value becomes 0.
				if (gridPDBid.GetValue(ColumnName.OrdQty) == DBNull.Value) {
					return 0;
				}

				return MTSGlobals.convertStrToDecimal(
					gridPDBid.GetValue(ColumnName.OrdQty).ToString());
			} else if (a_bs == "S"
				&& checkValidIndForPendingOrder(l_changed_ind_ask)
				&& a_row_idx == 0) {
				if (gridPDAsk.GetValue(ColumnName.OrdQty) == DBNull.Value) {
					return 0;
				}

				return MTSGlobals.convertStrToDecimal(
					gridPDAsk.GetValue(ColumnName.OrdQty).ToString());
			}

			return 0;
		}
		#endregion

		/// <summary>
		/// Fills the bid or ask price into the order input screen.
		/// </summary>
		/// <param name="a_bs"> B if BUY, S if SELL. </param>
		/// <param name="e"></param>
		private void setPrice(string a_bs, MouseEventArgs e) {
			// Only the left button acts.
			if (e.Button != MouseButtons.Left) {
				return;
			}

			decimal l_price = MTSGlobals.convertStrToDecimal(
				(a_bs == MTSConst.BUY) ? txtBid.Text : txtAsk.Text);

			// Quantity 0 means the input screen's quantity is not filled.
			fillDataToOrderInputScreen(a_bs, m_info.getCurrentExchangeCode(),
				m_info.getCurrentProductCode(),
				ORDER_TYPE_LIMIT_ORDER,
				l_price, 0);
		}

		private void ViewPriceQuoteDetailVELTEVEL3_FormKeyPress(object sender, KeyPressEventArgs e) {
			checkShowEO(e.KeyChar);
		}

		private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys) {
			// Matches only when the key is equal and each of Shift, Ctrl and Alt is pressed
			// exactly when the shortcut's flag is 1. For example, a Ctrl+B shortcut does not match
			// Ctrl+Shift+B.
			if (a_key == (Keys)a_shortcut_keys.ObjKey
				&& ((((ModifierKeys & Keys.Shift) == Keys.Shift) ? 1 : 0) == Convert.ToInt32(a_shortcut_keys.Shift))
				&& ((((ModifierKeys & Keys.Control) == Keys.Control) ? 1 : 0) == Convert.ToInt32(a_shortcut_keys.Control))
				&& ((((ModifierKeys & Keys.Alt) == Keys.Alt) ? 1 : 0) == Convert.ToInt32(a_shortcut_keys.Alt))) {
				return true;
			} else {
				return false;
			}
		}

		private void ViewPriceQuoteDetailVELTEVEL3_FormKeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.F1:
					// F1 rebuilds the VCM list from the saved keyboard setting for the current
					// product.
					handleVcmTrigger(miscSettings.VcmKeyboardContent, m_info.getCurrentProductCode());
					e.Handled = true;
					break;
				case Keys.Escape:
					this.close();
					log.debug("keyDown close");
					e.Handled = true;
					break;
			}
		}

		private void ViewPriceQuoteDetailVELTEVEL3_KeyDown(object sender, KeyEventArgs e) {
		}

		private void gridPDBid_KeyDown(object sender, KeyEventArgs e) {
			this.handlePDGridEnter("B", (UIGrid)sender, e);
		}

		private void gridPDAsk_KeyDown(object sender, KeyEventArgs e) {
			this.handlePDGridEnter("S", (UIGrid)sender, e);
		}

		#endregion
		#region Misc methods

		private void handlePDGridEnter(string a_bs, UIGrid a_grid, KeyEventArgs e) {
			// Enter fills the input screen like a mouse click, but it neither checks the fast
			// order permission nor places an order.
			if (e.KeyCode == Keys.Enter && !a_grid.IsEmpty) {
				decimal l_price = 0;
				decimal l_qty = 0;
				// The price is taken from column 2 of the current row, as in the mouse handler.
				// The exchange and product are those shown in this view.
				int l_row_idx = a_grid.CurrentRow.Position;

				l_price = MTSGlobals.convertStrToDecimal(a_grid.GetValue(2, a_grid.CurrentRow.Position).ToString());
				l_qty = this.getAutoFillQty(a_bs, l_row_idx);

				fillDataToOrderInputScreen(a_bs, m_info.getCurrentExchangeCode(),
					m_info.getCurrentProductCode(),
					ORDER_TYPE_LIMIT_ORDER,
					l_price, l_qty);
			}
		}
		#endregion
		public override void setProduct(string a_exchange, string a_product_code) {
			try {
				// Each exchange/product key is recorded once, however many times it is opened.
				if (!m_product_code_opened.Contains(getProductKey(a_exchange, a_product_code))) {
					m_product_code_opened.Add(getProductKey(a_exchange, a_product_code));
				}

				this.resetAllComponenets();

				if (MTSGlobals.loginInfo.ShowCACF)
					this.splitterPanel1.Enabled = true;
				else
					this.splitterPanel1.Enabled = false;
				this.circuitPage.ShowCircuitInformation = true;
				// The time and sales, value chart and volume chart tabs are removed when present;
				// repeated calls find them gone.
				if (this.uiTabNavigationPager1.Controls.Contains(this.TimeSales))
					this.uiTabNavigationPager1.Controls.Remove(this.TimeSales);
				if (this.uiTabNavigationPager1.Controls.Contains(this.ValueChart))
					this.uiTabNavigationPager1.Controls.Remove(this.ValueChart);
				if (this.uiTabNavigationPager1.Controls.Contains(this.VolumeChart))
					this.uiTabNavigationPager1.Controls.Remove(this.VolumeChart);

				base.setProduct(a_exchange, a_product_code);

				DataRow l_requestRow = MTSGlobals.allProductInfo.getProductByCode(a_exchange, a_product_code);
				this.Text = PriceQuoteUtil.getPriceQuoteFormTitle(l_requestRow);
			} catch (Exception a_ex) {
				this.log.error(a_ex);
			}			
		}

		#region Misc

		/// <summary>
		/// handle the VCM trigger
		/// </summary>
		/// <param name="vcmContent"></param>
		/// <param name="productCode"></param>
		private void handleVcmTrigger(String vcmContent, string productCode) {

			// clear the notification list first
			this.historicalNotificationList.clearAllNotification();

			if (CommonTools.IsNotEmptyOrNull(vcmContent)) {
				String[] triggerList = vcmContent.Split(new Char[] { ',' });

				foreach (String vcmTrigger in triggerList) {
					// Values are compared without trimming, so only an exact "1" adds the Last VCM
					// entry; " 1" or any other value is ignored.
					switch (vcmTrigger) {
						case "1":
							this.historicalNotificationList.addNotificationData(new HistoricalNotificationDetail(false, "1", NotificationCategory.VCM_INFO, vcmTrigger, "Last VCM", NotificationNature.VCM_VERTICAL.ToLower(), NotificationNature.VCM_VERTICAL, (ProductInfo)MTSInfo.getProductInfo(CodeMaintInfo.RESOURCE, CodeMaintInfo.HSNOTIFY_VCM_SHOW_DETAIL_MAX), obmeno.common.MTSModuleService.ViewPriceQuote));
							break;
						default:
							break;
					}
				}
			}
		}

		//Last VCM information history entry
		private void loadLatestVcmInfo(DataTable a_vcm_info, string productCode) {
			// Only the first row is examined. It must be a "VC" record for the product being
			// viewed whose time status is not "ET".
			if (a_vcm_info.Rows.Count > 0) { // Non Empty Row
				if (a_vcm_info.Rows[0][DbTable.SPOT_PX_CIRCUIT_LOG.REC_TYPE] != null) {
					if (a_vcm_info.Rows[0][DbTable.SPOT_PX_CIRCUIT_LOG.REC_TYPE].Equals("VC")) {
						//Check if last alert is for the product being viewed
						if (a_vcm_info.Rows[0][DbTable.SPOT_PX_CIRCUIT_LOG.PROD_CODE]
							.Equals(productCode)) {

							// Remove any VCMs in the notification list
							historicalNotificationList.removeNotificationDetail("All", "All", "MKT:VERTICAL");

							#region Is an ongoing alert
							if (!(a_vcm_info.Rows[0][DbTable.SPOT_PX_CIRCUIT_LOG.TIME_STATUS_CD]
								.Equals("ET"))) { // Not end time
								// SYNC_TRIGGER_IND must hold a boolean, or the cast throws. When
								// true, the entry is added with the reload flag set.
								Boolean syncTriggerFlag = ((Boolean)a_vcm_info.Rows[0]["SYNC_TRIGGER_IND"]).Equals(true);
								DateTime serverTime =
									CommonTools.convertTimeStrToDateTime(
										(String)a_vcm_info.Rows[0][DbTable.SPOT_PX_CIRCUIT_LOG.DATETIME]
									);

								// write the style elements
								string starColor = "#FFFFFF";
								// The marker dot is red when the maximum trigger was reached and
								// white otherwise.
								if (PriceQuoteUtil.IsMaxTriggered(a_vcm_info.Rows[0])) {
									starColor = "#FF0000";
								} else {
									starColor = "#FFFFFF";
								}

								// initiate the vcm details
								string vcmDetails = "";

								//check up if trigger type is vertical
								if (NotificationNature.VCM_VERTICAL
									.Equals(PriceQuoteUtil.getVCMProductLevelType(a_vcm_info))) {
									string fullTriggerValue = PriceQuoteUtil.getVCMProductLevelFullTriggerValue(a_vcm_info);
									string originalValue = PriceQuoteUtil.getVCMProductLevelTriggerValue(a_vcm_info);
									// A "+" in the full trigger value means an increase; anything
									// else is treated as a drop.
									Boolean increase = fullTriggerValue.Contains("+");
									String increaseStr = increase == true ? NotificationNature.VCM_INCREASED : NotificationNature.VCM_DROPPED;
									string percentageStr = originalValue;

									// A trailing percent sign is stripped, so "10%" becomes "10".
									if (percentageStr.EndsWith("%")) {
										percentageStr = percentageStr.Substring(0, percentageStr.Length - 1);
									}

									//check if validation of percentage is switched off, ignore the trigger if so
									//by right, front end should not read the trigger as MTS server filters it already.
									if (miscSettings.ValidatePercentage.Equals("0")) {
										return;
									}

									// Built only for vertical triggers. For other trigger types
									// the entry is still added below, with empty details.
									vcmDetails = "<table style='font-family: Arial; font-size: 9pt; font-weight: normal;'>"
										 + "<tr><td><font color='" + starColor + "'>&#9679; </font>" + GlobalVariables.VCM_TRIGGER_VERTICAL + "&nbsp;" + increaseStr + "&nbsp;by&nbsp;" + percentageStr + "</td></tr>"
									     + "</table>";
								}

								if (syncTriggerFlag) {
									this.historicalNotificationList.addNotificationData(new HistoricalNotificationDetail(true, "1", NotificationCategory.VCM_INFO, serverTime.ToString(), "Last VCM", NotificationNature.VCM_VERTICAL.ToLower(), NotificationNature.VCM_VERTICAL, vcmDetails, obmeno.common.MTSModuleService.ViewPriceQuote)); // Reload
								} else {
									this.historicalNotificationList.addNotificationData(new HistoricalNotificationDetail(false, "1", NotificationCategory.VCM_INFO, serverTime.ToString(), "Last VCM", NotificationNature.VCM_VERTICAL.ToLower(), NotificationNature.VCM_VERTICAL, vcmDetails, obmeno.common.MTSModuleService.ViewPriceQuote)); // Add New
								}
							}
							#endregion
							else {
								lblVcmTime.Text = "";
							} // End if end time
						} else {
							lblVcmTime.Text = "";
						} // End if VCM product 
					} else {
						lblVcmTime.Text = "";
					} // End if VCM record
				}
			}
		}

		private void clearVcmInfo(object sender, ElapsedEventArgs e, String productCode, DateTime startDate, DateTime endDate) {
		}

		#endregion

		#region "Misc. Setting"
		public override String getMiscSettings() {
			return this.miscSettings.serialize();
		}
		public override void setMiscSettings(String a_setting) {
			// Replaces the settings object, then applies its four display toggles for order book,
			// trade ticker, value chart and volume chart.
			this.miscSettings = ViewPriceQuoteDetail.Setting.deserialize(a_setting);
			this.displayOrderBook(this.miscSettings.ShowOrderBook);
			this.displayTradeTicker(this.miscSettings.ShowTradeTicker);
			this.displayValueChart(this.miscSettings.ShowValueChart);
			this.displayVolumeChart(this.miscSettings.ShowVolumeChart);
		}
		#endregion
		#region TR2.1 Hot Key List
		private void registerProductIds(string[] productIds) {
			// Builds a single-column table with one row per product id.
			DataSet registerSet = new DataSet();
			DataTable mainTable = new DataTable(DbTable.HOTKEY_LIST.Table);
			registerSet.Tables.Add(mainTable);
			mainTable.Columns.Add(DbTable.HOTKEY_LIST.PRODUCT_ID);
			foreach (string productId in productIds) {
				mainTable.Rows.Add(new string[] { productId });
			}

			// The currently selected product must exist, because a null row throws on the indexer
			// below.
			DataRow l_requestRow = MTSGlobals.allProductInfo.getProductByCode(MTSGlobals.getSelectedExchangeCode(),
				MTSGlobals.getSelectedProductCode());

			string _allProdCode = MTSGlobals.nullToEmptyString(l_requestRow[DbTable.PRODUCT.ALL_PROD_CODE]);

			// When the CSPA code maintenance entry is on and the product's ALL_PROD_CODE is "3",
			// the ids go out as a LiveRC HSI registration for that product. Otherwise they go out
			// as a plain hot key list registration.
			if (MTSGlobals.allProductInfo.getCodeMaint(CodeMaintInfo.CSPA_ID, PROD_LIVERC_HSI_CONSTITUENTS).Equals(CodeMaintInfo.STATUS_ON)
				&& _allProdCode != null && _allProdCode.Equals("3")) {
				baseData.LiveRCForProductId = MTSGlobals.getProductId(l_requestRow);
				baseData.LiveRCForQuotedProductIds = registerSet;
				MTSGlobals.sendLiveRCHSIRegistration(baseData);
			} else
				MTSGlobals.sendHotKeyListRegistration(registerSet);
		}
		#endregion

		#region Text Box Event Handling - Validation

		protected void txtProductCode_KeyDown(object sender, KeyEventArgs e) {
			DataRow l_pro = null;

			// Enter validates the typed product and, on success, requests a quote, refreshes the
			// hot key list, re-enables the product lock and shows the account position. The key is
			// suppressed either way.
			if (e.KeyCode == Keys.Enter) {
				if ((l_pro = this.validateAndDisplayProduct()) != null) {
					this.receiver.sendRequestForQuote(l_pro);
					this.setHotKeyList();	//TR2.1 HotKey List
					this.cbLockProduct.Enabled = true; //reset lock product; so product can be changed.  Add by QC:1020
					this.displayAccountPosition(l_pro, cboAccount.SelectedDataValue.ToString());
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
			// request back cb value and bid / ask when press enter.
			if (e.KeyCode == Keys.Enter) {
				// Runs on every Enter, even when validation returned null.
				txtProduct_Validated(sender, e);
			}


		}


		#endregion

		private void uiLabel2_Click(object sender, EventArgs e) {

		}

		private void lblVcmTime_Click(object sender, EventArgs e) {

		}

		private void lblNominal_MouseDown(object sender, MouseEventArgs e) {
			// A left click raises MouseDown and then MouseUp, so it fills the buy price first and
			// then the sell price.
			this.setPrice(MTSConst.BUY, e);
		}

		private void TogglePos(object sender, EventArgs e) {
		}

		private void lblNominal_MouseUp(object sender, MouseEventArgs e) {
			this.setPrice(MTSConst.SELL, e);
		}

		#region Setting
		public class Setting {
			public Setting() {
			}
		}
		#endregion
	}
}
