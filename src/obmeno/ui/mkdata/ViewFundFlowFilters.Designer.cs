using System;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using lib.client.@base;
using Alberex.Data.Intraday;

namespace obmeno.ui.mkdata
{
	public class ViewFundFlowFilters : ViewMarketDataDetail
	{
        public ViewFundFlowFilters() : base()
        {
        }

		public void InitialControlsParam(string a_theme, string a_combo_font_color, string a_combo_back_color, string a_textbox_font_color, string a_textbox_back_color)
		{
            SuspendLayout();
            ResumeLayout(false);
        }

        public override void initializeUI()
		{
		}

		public void InitTheme()
		{
		}
		public override void setLayoutBackColorSetting(string a_panel_1_back_color, string a_panel_2_back_color, string a_panel_3_back_color, string a_panel_4_back_color)
		{

		}

		public void btnCalculate_Click(object sender, EventArgs e)
		{
		}
		public void btnReset_Click(object sender, EventArgs e)
		{
		}
		public void SetProduct(string a_exchange, string a_product_code, string a_token, string a_userId)
		{
		}
		private void WebAPIGetTTFull(string a_exchange, string a_product)
		{
		}

		private void SetVWAPData(string a_VWAP)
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
