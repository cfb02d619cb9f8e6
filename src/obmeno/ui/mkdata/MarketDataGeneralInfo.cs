/*
 * Shows one product's general market data in a window with two pages. distributeMarketData copies
 * each field that an update carries into two row objects: m_info1 holds the day's figures and
 * m_info2 the product's details. It also works out the average price and the RSI14, then calls
 * setupPage. setupPage picks a grid from the product's kind and PageNo, and showGrid makes that
 * the only visible grid, refilling it with the page's row. The page buttons and clearMarketData
 * also end by calling setupPage, so the grids always follow the current state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using lib.ui;
using lib.util;
using Dapfor.Net.Ui;
using obmeno.pricefeed.Pelvodex;
using lib.gui;
using lib.data;
using Dapfor.Net.Data;
using Janus.Windows.GridEX;
using obmeno.common;
using obmeno.common.ui;

namespace obmeno.ui.mkdata
{
	public class ViewMarketDataGeneralInfo : ViewMarketDataDetail
	{
		/// <summary>
		/// Any value other than 1 shows page 2, because setupPage only tests for PageNo == 1.
		/// </summary>
		private int m_pageNo = 1;
		/// <summary>The product's kind (MKDInstType) from the feed's ins_type.</summary>
		private MKDInstType m_insType = MKDInstType.Equity;
		/// <summary>
		/// The row bound to page 1 of every kind. clearMarketData replaces it with a new object
		/// rather than emptying it.
		/// </summary>
		private MKDataGeneralInfo1Feeder m_info1 = new MKDataGeneralInfo1Feeder();
		/// <summary>
		/// The row bound to page 2, whose grid depends on the product's kind.
		/// </summary>
		private MKDataGeneralInfo2Feeder m_info2 = new MKDataGeneralInfo2Feeder();
		/// <summary>Whether the product's data have come (the pages show no row before).</summary>
		private bool m_hasData = false;
		private lib.ui.control.UILabel lblName;
		private lib.ui.control.UIButton btnMktData1;
		private lib.ui.control.UIButton btnMktData2;
		private lib.ui.control.UIGrid2 gridInfo1;
		private lib.ui.control.UIGrid2 gridInfo2;
		private lib.ui.control.UIGrid2 gridInfo3;
		private lib.ui.control.UIGrid2 gridInfo4;

		/// <summary>The page shown: 1 the day's figures, 2 the product's details.</summary>
		public int PageNo
		{
			get { return m_pageNo; }
			// Setting this does not redraw the window, so callers follow it with setupPage, as the
			// page buttons do.
			set { m_pageNo = value; }
		}

		public ViewMarketDataGeneralInfo()
		{
			InitializeComponent();
		}

		public override void setLayoutTheme(XmlNode a_theme_node)
		{
		}

		public override void resizeLayout()
		{
		}

		public override void repaintLayout()
		{
		}

		private void setControlsSetting(
			String a_tag,
			Font a_font,
			Color a_font_color,
			Color a_back_color,
			int a_panel_height)
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();
			// Runs after the base setup so a grid is shown from the start. It is still empty
			// because m_hasData is false.
			setupPage();
		}

		private void underlyProductReceiver_MessageReceived(
		    object		a_sender,
		    MarketDataReceiverEventArgs a_e)
		{
		}

		public override void distributeHsiMarketData(MarketData a_data)
		{
		}
        
		/// <summary>The fields of the data that it carries go to the page's rows; the RSI14 is worked out from the running averages.</summary>
		public override void distributeMarketData(MarketData a_data)
		{
			// The label shows the key and the English name, separated by two spaces.
			if (a_data.isFieldPresent(MKDField.eng_name))
			{
				updateLabel(this.lblName, a_data.getKey() + "  " + a_data.getField(MKDField.eng_name));
			}
			if (a_data.isFieldPresent(MKDField.ins_type))
			{
				// The integer is cast straight to MKDInstType. A number that matches no defined
				// member still casts, and such a product then gets the stock pages.
				m_insType = (MKDInstType)Library.toInt(a_data.getField(MKDField.ins_type));
			}
			// Updates may be partial: a field missing from this update leaves the row's earlier
			// value in place.
			setText(a_data, MKDField.exch_prod_type, v => m_info1.ProductType = v);
			setText(a_data, MKDField.nominal, v => m_info1.Nominal = v);
			setText(a_data, MKDField.prev_cls, v => m_info1.PrevClose = v);
			setText(a_data, MKDField.day_open, v => m_info1.DayOpen = v);
			setText(a_data, MKDField.day_high, v => m_info1.DayHigh = v);
			setText(a_data, MKDField.day_low, v => m_info1.DayLow = v);
			setText(a_data, MKDField.day_vol, v => m_info1.DayVol = v);
			setText(a_data, MKDField.day_turn, v => m_info1.DayTurnover = v);
			// The average is worked out again on every update from the stored turnover and volume.
			// The check skips it while volume is 0, which would otherwise divide by zero. For
			// example, turnover 1234567 and volume 1000 give 1234.567.
			if (m_info1._day_vol != 0)
			{
				m_info1._average = Math.Round(m_info1._day_turnover / m_info1._day_vol, 3);
			}
			setText(a_data, MKDField.lot_size, v => m_info2.LotSize = v);
			setText(a_data, MKDField.currency, v => m_info2.Ccy = v);
			setText(a_data, MKDField.sprd_up, v => m_info2.SpreadUp = v);
			setText(a_data, MKDField.sprd_down, v => m_info2.SpreadDown = v);
			setText(a_data, MKDField.cp_flag, v => m_info2.CpFlag = v);
			setText(a_data, MKDField.ent_ratio, v => m_info2.EntRatio = v);
			// The call price is stored as a decimal field instead of going through a string
			// property.
			setText(a_data, MKDField.call_price, v => m_info2._call_price = Library.toDecimal(v));
			// The RSI14 is only worked out when both running averages come in the same update.
			bool l_rsi = a_data.isFieldPresent(MKDField.rsi14_gain) && a_data.isFieldPresent(MKDField.rsi14_loss);
			if (l_rsi)
			{
				m_info2._rsi14 = CalRSI14(Library.toDecimal(a_data.getField(MKDField.nominal)) - m_info1._prev_close, Library.toDecimal(a_data.getField(MKDField.rsi14_gain)), Library.toDecimal(a_data.getField(MKDField.rsi14_loss)));
			}
			// the RSI14 shows only when the feed gives the running averages it is worked out from
			this.gridInfo2.Headers[0][MKDataGeneralInfo2Feeder.FieldRSI14].VisibleIndex = l_rsi ? 4 : -1;
			// The flag must be set before setupPage, or showGrid would leave the grid without its
			// row.
			m_hasData = true;
			setupPage();
		}

		/// <summary>
		/// Converts the field with Library.toString and passes it to the setter, only when the
		/// field is present.
		/// </summary>
		private static void setText(MarketData a_data, MKDField a_field, Action<string> a_set)
		{
			if (a_data.isFieldPresent(a_field))
			{
				a_set(Library.toString(a_data.getField(a_field)));
			}
		}

		public override void SubmitSnapshot()
		{
		}

		public override void clearMarketData()
		{
			// Fresh row objects drop every earlier value. PageNo is kept, so the same page number
			// shows again, now on the stock grids and with no row.
			m_info1 = new MKDataGeneralInfo1Feeder();
			m_info2 = new MKDataGeneralInfo2Feeder();
			m_insType = MKDInstType.Equity;
			m_hasData = false;
			updateLabel(this.lblName, "");
			setupPage();
		}

		private string splitByDp(string a_str, int a_col_index)
		{
			return null;
		}

		private string splitOnDateStr(string a_str, int a_col_index)
		{
			return null;
		}

		private string splitOnString(string a_str, int a_col_index)
		{
			return null;
		}

		private void gridInfo1_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		private void gridInfo2_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		private void gridInfo3_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		private void gridInfo4_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		private void gridInfo5_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		/// <summary>
		/// The RSI of 14 days with today's change: the running gain and loss averages (up to the day
		/// before) take today's gain or loss as their 14th part.
		/// </summary>
		public decimal CalRSI14(decimal change, decimal rsi14_gain, decimal rsi14_loss)
		{
			// A rise counts as today's gain and a fall's size as today's loss. A change of 0 adds
			// nothing to either average.
			return RSI(MMA(rsi14_gain, Math.Max(change, 0), 14), MMA(rsi14_loss, Math.Max(-change, 0), 14));
		}

		/// <summary>
		/// The relative strength index of the average up and down moves: 100 - 100 / (1 + AU / AD),
		/// 100 when there was no down move (and 50 when there was no move at all).
		/// </summary>
		public decimal RSI(decimal AU, decimal AD)
		{
			// Guards the division below. With AU 1 and AD 1 the result is 100 - 100/2 = 50.
			if (AD == 0)
			{
				return AU == 0 ? 50 : 100;
			}
			return 100 - 100 / (1 + AU / AD);
		}
      
		/// <summary>
		/// The modified (running) moving average: the last average takes the new value as its
		/// Period-th part.
		/// </summary>
		public decimal MMA(decimal LastMMA, decimal Value, int Period)
		{
			// Period must not be 0. For example, LastMMA 0.5, Value 0.4 and Period 14 give (6.5 +
			// 0.4) / 14 ≈ 0.4929.
			return (LastMMA * (Period - 1) + Value) / Period;
		}

		public Color compareWithPrevClose(string a_compare)
		{
			return Color.Empty;
		}

		public Color compareWithDayHigh(string a_compare)
		{
			return Color.Empty;
		}

		public Color compareWithDayLow(string a_compare)
		{
			return Color.Empty;
		}

		public Color getUpDownColor(decimal a_compare)
		{
			return Color.Empty;
		}

		public Color getUpDownColor(string a_compare)
		{
			return Color.Empty;
		}

		private void btnMktData1_Click(object sender, EventArgs e)
		{
			PageNo = 1;
			setupPage();
		}

		private void btnMktData2_Click(object sender, EventArgs e)
		{
			PageNo = 2;
			setupPage();
		}

		/// <summary>Shows the page of PageNo for the product's kind.</summary>
		public void setupPage()
		{
			// Page 1 uses gridInfo1 for every kind. Page 2 uses gridInfo2 for stocks, gridInfo3
			// for warrants and gridInfo4 for CBBCs, whose column sets differ.
			if (isWarrant())
			{
				if (PageNo == 1) setupWarrantPage1(); else setupWarrantPage2();
			}
			else if (isCbbc())
			{
				if (PageNo == 1) setupCbbcPage1(); else setupCbbcPage2();
			}
			else
			{
				if (PageNo == 1) setupStockPage1(); else setupStockPage2();
			}
		}

		/// <summary>Shows the one grid of the page with the page's row.</summary>
		private void showGrid(lib.ui.control.UIGrid2 a_grid, object a_row)
		{
			// Only the given grid stays visible, so all four grids can share the same docked
			// space.
			foreach (lib.ui.control.UIGrid2 l_grid in new lib.ui.control.UIGrid2[] { gridInfo1, gridInfo2, gridInfo3, gridInfo4 })
			{
				l_grid.Visible = l_grid == a_grid;
			}
			// The rows are rebuilt on every call, so the grid holds at most one row: the page's
			// row object, once data have come.
			a_grid.Rows.Clear();
			if (m_hasData)
			{
				a_grid.Rows.Add(a_row);
			}
		}

		private void setupStockPage1()
		{
			showGrid(gridInfo1, m_info1);
		}

		private void setupStockPage2()
		{
			showGrid(gridInfo2, m_info2);
		}

		private void setupWarrantPage1()
		{
			showGrid(gridInfo1, m_info1);
		}

		private void setupWarrantPage2()
		{
			// Warrants use gridInfo3, which shows Call/Put, the entitlement ratio and the premium.
			showGrid(gridInfo3, m_info2);
		}

		private void setupCbbcPage1()
		{
			showGrid(gridInfo1, m_info1);
		}

		private void setupCbbcPage2()
		{
			// CBBCs use gridInfo4, which shows Bull/Bear and the call price in place of the
			// premium.
			showGrid(gridInfo4, m_info2);
		}

		private bool isStock()
		{
			return m_insType == MKDInstType.Equity;
		}

		private bool isWarrant()
		{
			return m_insType == MKDInstType.Warrant;
		}

		private bool isCbbc()
		{
			return m_insType == MKDInstType.CBBC;
		}
        
		private void gridInfo4_MouseDown(object a_sender, MouseEventArgs a_e)
		{
		}

		private void gridInfo4_MouseMove(object a_sender, MouseEventArgs a_e)
		{
		}

		private void btPage_MouseEnter(object a_sender, EventArgs a_e)
		{
		}

		private void lblF4_Click(object a_sender, EventArgs a_e)
		{
		}
        
		private void btPage_MouseLeave(object a_sender, EventArgs a_e)
		{
		}

		private bool isInLine()
		{
			return true;
		}

		public void uiPortionBar_Paint(object sender, PaintEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each grid is built from two arrays paired by position: a row field name and its header
		/// caption. The label is docked to the top before the grids are brought to the front.
		/// Because WinForms docks controls from the back of the z-order first, each Fill grid then
		/// takes the space below the label.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new lib.ui.control.UILabel();
			this.btnMktData1 = new lib.ui.control.UIButton();
			this.btnMktData2 = new lib.ui.control.UIButton();
			this.gridInfo1 = createGrid("gridInfo1",
				new string[] { "Nominal", MKDataGeneralInfo1Feeder.FieldPrevClose, MKDataGeneralInfo1Feeder.FieldDayOpen, MKDataGeneralInfo1Feeder.FieldDayHigh, MKDataGeneralInfo1Feeder.FieldDayLow, MKDataGeneralInfo1Feeder.FieldDayVol, MKDataGeneralInfo1Feeder.FieldDayTurnover, MKDataGeneralInfo1Feeder.FieldAverage },
				new string[] { "Nominal", "Prev Close", "Open", "High", "Low", "Volume", "Turnover", "Average" });
			this.gridInfo2 = createGrid("gridInfo2",
				new string[] { MKDataGeneralInfo2Feeder.FieldLotSize, MKDataGeneralInfo2Feeder.FieldCcy, MKDataGeneralInfo2Feeder.FieldSpreadUp, MKDataGeneralInfo2Feeder.FieldSpreadDown, MKDataGeneralInfo2Feeder.FieldRSI14 },
				new string[] { "Lot Size", "Ccy", "Spread Up", "Spread Down", "RSI14" });
			this.gridInfo3 = createGrid("gridInfo3",
				new string[] { MKDataGeneralInfo2Feeder.FieldLotSize, MKDataGeneralInfo2Feeder.FieldCcy, MKDataGeneralInfo2Feeder.FieldCpFlag, MKDataGeneralInfo2Feeder.FieldEntRatio, MKDataGeneralInfo2Feeder.FieldPremium },
				new string[] { "Lot Size", "Ccy", "Call/Put", "Ent. Ratio", "Premium" });
			this.gridInfo4 = createGrid("gridInfo4",
				new string[] { MKDataGeneralInfo2Feeder.FieldLotSize, MKDataGeneralInfo2Feeder.FieldCcy, MKDataGeneralInfo2Feeder.FieldCpFlag, MKDataGeneralInfo2Feeder.FieldEntRatio, MKDataGeneralInfo2Feeder.FieldCallPrice },
				new string[] { "Lot Size", "Ccy", "Bull/Bear", "Ent. Ratio", "Call Price" });
			this.SuspendLayout();
			this.panelProduct.Visible = true;
			this.lblName.Dock = DockStyle.Top;
			this.lblName.Name = "lblName";
			this.lblName.Height = 20;
			this.btnMktData1.Location = new Point(210, 2);
			this.btnMktData1.Name = "btnMktData1";
			this.btnMktData1.Size = new Size(30, 22);
			this.btnMktData1.Text = "1";
			this.btnMktData1.Click += new EventHandler(this.btnMktData1_Click);
			this.btnMktData2.Location = new Point(242, 2);
			this.btnMktData2.Name = "btnMktData2";
			this.btnMktData2.Size = new Size(30, 22);
			this.btnMktData2.Text = "2";
			this.btnMktData2.Click += new EventHandler(this.btnMktData2_Click);
			this.panelProduct.Controls.Add(this.btnMktData1);
			this.panelProduct.Controls.Add(this.btnMktData2);
			this.Controls.Add(this.lblName);
			this.lblName.BringToFront();
			foreach (lib.ui.control.UIGrid2 l_grid in new lib.ui.control.UIGrid2[] { gridInfo1, gridInfo2, gridInfo3, gridInfo4 })
			{
				l_grid.Dock = DockStyle.Fill;
				this.Controls.Add(l_grid);
				l_grid.BringToFront();
			}
			this.ClientSize = new Size(660, 140);
			this.Name = "ViewMarketDataGeneralInfo";
			this.ResumeLayout(false);
		}
	}

	public partial class ViewMarketDataIndustryList : ViewMarketDataDetail
	{
		public int DisplayRow
		{
			get { return 0; }
			set { }
		}

		public int DisplayCol
		{
			get { return 0; }
			set { }
		}
        
		public bool RelatedMode
		{
			get { return true; }
			set { }
		}

		public ViewMarketDataIndustryList()
		{
		}

		public override void initializeUI()
		{
		}

		public override void clearMarketData()
		{
		}


		private void updateRelated()
		{
		}

		private void updateIndustry()
		{
		}

		private void updateUnderly()
		{
		}
        
		private void importTo3ColsGrid(String[] a_products)
		{
		}
        
		private void importToGrid(String[] a_products)
		{
		}
        
		private string getTag(string a_value)
		{
			return null;
		}
        
		private string getVal(string a_value)
		{
			return null;
		}
        
		public override void SubmitSnapshot()
		{
		}
    
		public override void distributeMarketData(MarketData a_data)
		{
		}

		private void gridIndustry_PaintCell(object sender, PaintCellEventArgs e)
		{
		}

		private void btIndustry_Click(object sender, EventArgs e)
		{
		}

		private String toProductId(String a_exchange, String a_product_code)
		{
			return null;
		}

		private void industryReceiver_MessageReceived
		(
		    object		a_sender,
		    MarketDataReceiverEventArgs a_e
		)
		{
		}

		private void gridIndustry_MouseDown(object a_sender, MouseEventArgs a_e)
		{
		}

		private void gridIndustry_MouseMove(object a_sender, MouseEventArgs a_e)
		{
		}

		private void btPage_MouseEnter(object a_sender, EventArgs a_e)
		{
		}

		private void btPage_MouseLeave(object a_sender, EventArgs a_e)
		{
		}

		private void btRelated_Click(object a_sender, EventArgs a_e)
		{
		}

		private void setupPage()
		{
		}

		public override void setLayoutTheme(XmlNode a_theme_node)
		{
		}

		public override void resizeLayout()
		{
		}

		public override void repaintLayout()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
        
		public partial class MKDataIndustryFeeder : INotifyPropertyChanged
		{
			/// <summary>
			/// Each field's change argument is built once for the type, so Notify can reuse it
			/// instead of allocating one per change.
			/// </summary>
			static MKDataIndustryFeeder()
			{
				ArgsRowType = new PropertyChangedEventArgs(FieldRowType);
				ArgsCol1 = new PropertyChangedEventArgs(FieldCol1);
				ArgsCol2 = new PropertyChangedEventArgs(FieldCol2);
				ArgsCol3 = new PropertyChangedEventArgs(FieldCol3);
			}

			public MKDataIndustryFeeder()
			{
			}

			public MKDataIndustryFeeder(FeederType rowType)
			{
			}
            
			[Field("RowType")]
			public FeederType RowType
			{
				get { return default(FeederType); }
				set { }
			}

			[Field("Col1")]
			public string Col1
			{
				get { return null; }
				set { }
			}

			[Field("Col2")]
			public string Col2
			{
				get { return null; }
				set { }
			}

			[Field("Col3")]
			public string Col3
			{
				get { return null; }
				set { }
			}

			public MKDataIndustryFeeder clone()
			{
				return null;
			}

			public event PropertyChangedEventHandler PropertyChanged
			{
				add { }
				remove { }
			}

			private void Notify(PropertyChangedEventArgs args)
			{
			}
		}
	}
}
