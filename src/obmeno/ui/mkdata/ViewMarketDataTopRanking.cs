/*
 * A top-ranking market-data view built on ViewMarketDataDetail. It overrides the base hooks
 * initializeUI, refreshListing, setLayoutTheme, setMiscSettings and getMiscSettings, so the host
 * drives it through the base type. It declares a handler that takes MarketDataReceiverEventArgs,
 * Dapfor grid paint and mouse handlers, size toggles, and a nested Setting class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.ui;
using lib.ui.db;
using obmeno.pricefeed.Pelvodex;
namespace obmeno.ui.mkdata
{
    public class ViewMarketDataTopRanking : ViewMarketDataDetail
    {
        #region Public Constructors

        public ViewMarketDataTopRanking()
        {
            
        }

        /// <summary>
        /// Overload that takes a licence string, alongside the parameterless constructor.
        /// </summary>
        public ViewMarketDataTopRanking(string a_license)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Runs the base class's initialisation first, so anything added after this call can rely
        /// on what the base has set up.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
        }
        public void initMapping()
        {
           
        }

        private void RankingReceiver_MessageReceived(object sender, MarketDataReceiverEventArgs e)
        {
           
        }


        private void lbMain_Click(object sender, EventArgs e)
        {

        }
        void setCurrentBlockColor()
        {
        }
        void setCurrentBlock()
        {
        }

        private void cmbRanking_ValueChanged(object sender, EventArgs e)
        {
        }

        public override void refreshListing()
        {
            
        }

        private void gridTopRanking_PaintHeader(object sender, PaintHeaderEventArgs e)
        {
           
        }

        private void gridTopRanking_PaintCell(object sender, PaintCellEventArgs e)
        {

        }

        /// <summary>
        /// Decimal keeps aLeft and aRight exact for price or quantity values, while bounds and
        /// graphics come from the cell being painted.
        /// </summary>
        private void drawBuySell(Decimal aLeft, Decimal aRight, int width, Rectangle bounds, Graphics graphics)
        {

        }



        /// <summary>
        /// Nested public class with a public parameterless constructor, so it can be created with
        /// new ViewMarketDataTopRanking.Setting().
        /// </summary>
        public class Setting
        {
            public Setting()
            {
            }
        }

        /// <summary>
        /// Color.Empty has IsEmpty true and all ARGB components zero, so a caller drawing with it
        /// gets nothing visible and should check IsEmpty.
        /// </summary>
        public Color getUpDownColor(string a_compare)
        {


            return Color.Empty;
        }
        #endregion

        private void gridTopRanking_RowAdded(object sender, GridRowEventArgs e)
        {
           
        }

       

        private void gridTopRankingt_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void gridTopRanking_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void ViewMarketDataTopRanking_Load(object sender, EventArgs e)
        {

        }

        private void cmbRanking_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void gridTopRanking_MouseLeave(object sender, EventArgs e)
        {

        }

        private void menuBtn_MouseEnter(object sender, EventArgs e)
        {

        }

        private void menuBtn_MouseLeave(object sender, EventArgs e)
        {

        }
        #region ====================== MiniSize =====================
        private void btSizeMini_Click(object sender, EventArgs e)
        {
        }

        private void btSizeEnlarge_Click(object sender, EventArgs e)
        {
            
        }
        private void reloadConfig(bool a_new_form, bool a_resize, bool is_init)
        {

        }
        /// <summary>
        /// a_samll picks between the small and the enlarged layout.
        /// </summary>
        public void ApplyLayoutSize(bool a_samll)
        {
        }
        #endregion
        public override void setLayoutTheme(string a_theme_code, bool a_reverse_up_down_color)
        {
        }
        public override void setMiscSettings(string a_setting)
        {
        }
        /// <summary>
        /// String counterpart of setMiscSettings; callers must allow for a null result.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        private void SetCmbRankingTextChange(string a_text)
        {
        }

        /// <summary>
        /// Hands disposal on both paths to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
