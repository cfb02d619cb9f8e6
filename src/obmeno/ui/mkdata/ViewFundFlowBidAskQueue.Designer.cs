using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;
using lib.common;
using obmeno.common;
using obmeno.pricefeed.Pelvodex;
using obmeno.ui.form;


namespace obmeno.ui.mkdata
{
	public partial class ViewFundFlowBidAskQueue:ViewMarketDataDetail
	{
        public ViewFundFlowBidAskQueue():base()
        {
		}

		public void InitialControlsParam(string a_theme,
										 string a_font_family_BS_header, float a_font_size_BS_header, string a_font_color_BS_header,
								         string a_Label_back_color_B, string a_Label_back_color_A, string a_Label_back_color_bar_B, string a_Label_back_color_bar_A,
								         string a_font_family_bar, float a_font_size_bar, string a_font_color_bar,
								         string a_font_family_Bid, float a_font_size_Bid, string a_font_color_Bid,
								         string a_font_family_Ask, float a_font_size_Ask, string a_font_color_Ask,
										 string a_font_family_AM_PM, float a_font_size_AM_PM, string a_font_color_AM_PM,
										 string a_font_family_Auto, float a_font_size_Auto, string a_font_color_Auto,
										 string a_font_family_Auto2, float a_font_size_Auto2, string a_font_color_Auto2,
										 string a_font_family_Filters, float a_font_size_Filters, string a_font_color_Filters,
										 string a_font_family_Filters2, float a_font_size_Filters2, string a_font_color_Filters2,
										 string a_font_family_Totals, float a_font_size_Totals, string a_font_color_Total,
										 string a_font_family_Totals2, float a_font_size_Totals2, string a_font_color_Totals2,

										 string a_combo_font_color, string a_combo_back_color, string a_textbox_font_color, string a_textbox_back_color,
										 string a_textbox_diabled_color, string a_textbox_click_font_color

							  
										)
		{
			
		}

		public override void initializeUI()
		{
		}
		public void LoadThemeUI(string a_theme)
		{
		}

		public bool TTExpended { get { return true; } }

		public bool TTPosLocked { get { return true; } }

		public String TTType { get { return null; } }

		public bool BlockTradeChecked { get { return true; } }

		public String FilterLots { get { return null; } }



        public override void setLayoutBackColorSetting(string a_panel_1_back_color, string a_panel_2_back_color, string a_panel_3_back_color, string a_panel_4_back_color)
        {
        }

        public static Image resizeImage(Image imgToResize, Size size)
        {
			return null;
        }

		private void gridBid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}

		private void gridAsk_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
		}
		public override void clearMarketData()
		{
			
		}

		public override void distributeMarketData(MarketData a_data)
        {
        }
		private void debugOut(string l_mssg)
		{
		}
		public partial class MKDataBidAskFeeder : INotifyPropertyChanged
		{
			#region constructor methods
			public MKDataBidAskFeeder()
			{

			}

			public MKDataBidAskFeeder(FeederType rowType)
			{
			}

			#endregion
			#region private 變數

			private static readonly PropertyChangedEventArgs ArgsRowType = new PropertyChangedEventArgs(FieldRowType);
			private static readonly PropertyChangedEventArgs ArgsBid = new PropertyChangedEventArgs(FieldBid);
			private static readonly PropertyChangedEventArgs ArgsAsk = new PropertyChangedEventArgs(FieldAsk);

			#endregion

			#region public methods
			#endregion

			#region property

			[Field(nameof(RowType))]
			public FeederType RowType { get { return default; } set {  } }

			[Field(nameof(Bid))]
			public String Bid { get; set; }

			[Field(nameof(Ask))]
			public String Ask { get; set; }

			public MKDataBidAskFeeder clone(MKDataBidAskFeeder src)
			{
				return null;
			}

			#endregion

			public event PropertyChangedEventHandler PropertyChanged;
			private void Notify(PropertyChangedEventArgs args)
			{
				
			}
		}
		public  void SetAMBar(decimal aLeft, decimal aRight)
		{
		}

		public void SetPMBar(decimal aLeft, decimal aRight)
		{
			
		}

		private void WriteAutoMatchQtyData(String a_AMS_qty)
		{
		}
		private void WriteTotalQtyData(String a_Tot_qty)
		{
			
		}
		private void WriteNoTradeValue(String a_Tot_qty, String a_percent)
		{
		}
		private void WriteTurnoverValue(String a_Tot_qty, String a_percent)
		{
			
		}

		public void UpdateByTTSnapshot(string a_tt_snapshot)
        {
        }
		public void pictureBox1_Click(object sender, EventArgs e)
		{
			
		}
		public void LoadMiscSetting(ViewFundFlowAnalysis.Setting aSetting)
		{
			
		}
		private void TTExpand()
		{

		}
		private void pictureBox2_Click(object sender, EventArgs e)
		{

		}
		private void TTPosLock()
		{

		}
        private void cbBlockTrade_CheckedChanged(object sender, EventArgs e)
        {
		}

		private void txtLots_TextChanged(object sender, EventArgs e)
		{
		}
		private void txtLots_Enter(object sender, EventArgs e)
		{
		}

		private void cbType_TextChanged(object sender, EventArgs e)
		{
		}

		private void picDownArrow_Click(object sender, EventArgs e)
		{
		}
		public void  uiPortionBar1_Paint(object sender, PaintEventArgs e)
		{
		}

		public void uiPortionBar2_Paint(object sender, PaintEventArgs e)
		{
		}

		public void UpdateFilteredData(decimal a_filtered_vol, decimal a_filtered_turnover)
		{
		}

		#region DISPOSE
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		public void Dispose()
        {
        }
		protected override void Dispose(bool disposing)
        {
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
		}
		#endregion

		
    }
}
