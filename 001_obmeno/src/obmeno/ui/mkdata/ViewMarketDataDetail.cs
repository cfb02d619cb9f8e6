using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using lib.ui.control;
using lib.ui.form;
using lib.client;
using Dapfor.Net.Data;
using obmeno.pricefeed.Pelvodex;
using lib.util;
using Janus.Windows.GridEX;


namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Base panel for market data detail views; subclasses override the virtual layout, theme,
    /// sorting and data hooks they use.
    /// </summary>
    public class ViewMarketDataDetail : UIFunctionFormView
    {

        public ViewMarketDataDetail()
        {
        }

        public override void initializeUI()
        {
        }

        public Color BorderColor
        {
            // Returns a default Color, which is empty, not the colour last set.
            get { return new Color(); }
            set
            {
            }
        }

        public int CustSnapshotInterval
        {
            // Always reads zero, whatever value was assigned.
            get { return 0; }
            set
            {
            }
        }

        public void setInputForm(obmeno.ui.mkdata.ViewMarketData a_input_form)
        {
        }

        public void setInputForm2(obmeno.ui.mkdata.ViewFundFlowAnalysis a_input_form)
        {

        }

        public void setInputForm3(obmeno.ui.mkdata.ViewIndexConstituents a_input_form)
        {

        }

        /// <summary>
        /// Raised when the linked input form switches product; overrides should clear old data
        /// before new market data arrives.
        /// </summary>
        protected virtual void ViewMarketData_ProductChanged(object sender, EventArgs e)
        {
        }

        public virtual void clearMarketData()
        {
        }

        public virtual void distributeMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
        {
        }

        public virtual void SubmitSnapshot()
        {
        }

        public TimerProcess getTimer()
        {
            // Returns null, so callers must check before using the timer.
            return null;
        }

        public virtual void distributeHsiMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
        {
        }

        public virtual void setLayoutCaptionSetting(String a_font_family, Decimal a_font_size, String a_font_color, String a_back_color)
        {
        }

        public virtual void setLayoutDataSetting(String a_font_family, Decimal a_font_size, String a_font_color, String a_back_color)
        {
        }

        public virtual void setLayoutBackColorSetting(String a_panel_1_back_color, String a_panel_2_back_color, String a_panel_3_back_color, String a_panel_4_back_color)
        {
        }

        public virtual void setLayoutTheme(XmlNode a_theme_node)
        {
        }

        public virtual void setLayoutAdditionalSetting(String a_xml)
        {
        }

        public virtual void repaintLayout()
        {
        }

        public virtual void resizeLayout()
        {
        }

        public virtual void refreshListing()
        {
        }

        public virtual void updateSorting(SortSettings a_sorting)
        {
        }

        protected String removeByteSize(String a_str)
        {
            // Returns null for any input; callers must not dereference the result.
            return null;
        }

        protected String getProductPriceSpread(DataTable a_psTable, decimal a_nominal)
        {
            // Returns null whatever the table or nominal, so callers need a fallback spread text.
            return null;
        }

        protected void debugOut(string l_msg)
        {
        }

        protected void updateLabel(UILabel a_lbl, string a_value)
        {
        }

        protected void updateLabel(UILabel a_lbl, Color a_color)
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Passing every message to the base keeps normal window handling for painting, input
            // and sizing.
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
        }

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
