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
		public int PageNo
		{
			// The page number always reads as zero and assignments are discarded, so every page
			// switch sees page zero.
			get { return 0; }
			set { }
		}

		public ViewMarketDataGeneralInfo()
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
		}

		private void underlyProductReceiver_MessageReceived(
		    object		a_sender,
		    MarketDataReceiverEventArgs a_e)
		{
		}

		public override void distributeHsiMarketData(MarketData a_data)
		{
		}
        
		public override void distributeMarketData(MarketData a_data)
		{
		}

		public override void SubmitSnapshot()
		{
		}

		public override void clearMarketData()
		{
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
		/// The change and the running gain and loss averages are ignored, and the result is always
		/// zero.
		/// </summary>
		public decimal CalRSI14(decimal change, decimal rsi14_gain, decimal rsi14_loss)
		{
			return 0;
		}

		/// <summary>
		/// Because this returns zero for any averages, a zero down average raises no division error
		/// here.
		/// </summary>
		public decimal RSI(decimal AU, decimal AD)
		{
			return 0;
		}
      
		/// <summary>
		/// The previous average, value and period are ignored, so a period of zero is accepted
		/// without error.
		/// </summary>
		public decimal MMA(decimal LastMMA, decimal Value, int Period)
		{
			return 0;
		}

		/// <summary>
		/// Color.Empty is the result for any input, including null or empty strings, so no price
		/// comparison colour is ever applied.
		/// </summary>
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
		}

		private void btnMktData2_Click(object sender, EventArgs e)
		{
		}

		public void setupPage()
		{
		}

		private void setupStockPage1()
		{
		}

		private void setupStockPage2()
		{
		}

		private void setupWarrantPage1()
		{
		}

		private void setupWarrantPage2()
		{
		}

		private void setupCbbcPage1()
		{
		}

		private void setupCbbcPage2()
		{
		}

		/// <summary>
		/// isStock, isWarrant and isCbbc all return true, so a caller that tests them in order only
		/// ever takes the first branch.
		/// </summary>
		private bool isStock()
		{
			return true;
		}

		private bool isWarrant()
		{
			return true;
		}

		private bool isCbbc()
		{
			return true;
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

		/// <summary>
		/// This always reports true, whatever the mouse position.
		/// </summary>
		private bool isInLine()
		{
			return true;
		}

		public void uiPortionBar_Paint(object sender, PaintEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
		}

		private void InitializeComponent()
		{
		}
	}

	public partial class ViewMarketDataIndustryList : ViewMarketDataDetail
	{
		/// <summary>
		/// DisplayRow and DisplayCol read as zero and ignore assignments, so grid sizing that
		/// relies on them sees an empty layout.
		/// </summary>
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
			// RelatedMode always reads true and setting it has no effect.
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
			// getTag, getVal and toProductId all return null, so callers need to handle null for
			// every input.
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
		}

		private void InitializeComponent()
		{
		}
        
		public partial class MKDataIndustryFeeder : INotifyPropertyChanged
		{
			static MKDataIndustryFeeder()
			{
				// These argument objects are built once per type and shared, so each property
				// change reuses them instead of allocating new ones.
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
				// Every field getter returns a default value and every setter discards its input,
				// so no feeder row keeps data.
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
				// clone returns null instead of a copy, so callers must not dereference its
				// result.
				return null;
			}

			public event PropertyChangedEventHandler PropertyChanged
			{
				// Handlers given to add are not stored, so subscribers, including the grid
				// binding, never receive change notifications.
				add { }
				remove { }
			}

			private void Notify(PropertyChangedEventArgs args)
			{
			}
		}
	}
}
