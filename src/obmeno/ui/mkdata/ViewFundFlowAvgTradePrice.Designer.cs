using System;
using System.Windows.Forms;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata
{
	public class ViewFundFlowAvgTradePrice : ViewMarketDataDetail
    {
		public ViewFundFlowAvgTradePrice()
        {
			InitTheme();
		}

        public override void initializeUI()
		{}

		public void InitTheme()
		{
		}

		public override void setLayoutBackColorSetting(string a_panel_1_back_color, string a_panel_2_back_color, string a_panel_3_back_color, string a_panel_4_back_color)
		{
			
		}
		public void InitialControlsParam(string a_font_family_Avg_header, float a_font_size_Avg_header, string a_font_color_Avg_header,
										 string a_font_family_Bid, float a_font_size_Bid, string a_font_color_Bid,
								         string a_font_family_Ask, float a_font_size_Ask, string a_font_color_Ask,
										 string a_font_family_AM_PM, float a_font_size_AM_PM, string a_font_color_AM_PM
							  
										)
		{
			
		}

		public void SetProduct(string a_exchange, string a_product_code, string a_token, string a_userId)
		{
		}
		

		public void WebAPIGetTTFull(string a_exchange, string a_product)
		{
		}
		private void WriteAMBuyValue(String a_Val)
		{
			
		}
		private void WriteAMSellValue(String a_Val)
		{
			
		}
		private void WritePMBuyValue(String a_Val)
		{
			
		}
		private void WritePMSellValue(String a_Val)
		{

		}
		public override void distributeMarketData(MarketData a_data)
		{
			

		}

        public override void clearMarketData()
        {
        }

        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
