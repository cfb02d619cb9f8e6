/*
 * A price-quote view deriving from ViewPriceQuote. It handles PriceQuoteReceiverEventArgs messages
 * and has display methods driven by init, top, fixed and upper flags. Text helpers format price,
 * percentage and difference changes, and menu handlers cover three scales and a show-more toggle.
 * Prices are held in PriceDataStruct values, three static colours are shared by every instance,
 * and the public updatePrevClose takes a product and a closing price. getMiscSettings and
 * setMiscSettings override the base class's settings string pair.
 */
using lib.ui.appform;
using lib.ui.form;
using obmeno.pricefeed;
using System;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;

namespace obmeno.ui.client
{
    public class ViewPriceQuoteIndexWELDAZO : ViewPriceQuote
    {
        /// <summary>
        /// As a struct, each copy or assignment duplicates all eleven fields, so changing a copy
        /// leaves the stored value as it was; in a default value the decimals are 0 and the strings
        /// are null.
        /// </summary>
        private struct PriceDataStruct
        {
            public string product;

            public string product_desc;

            public decimal currentBid;

            public decimal last;

            public decimal currentAsk;

            public decimal change;

            public decimal low;

            public decimal high;

            public decimal trend;

            public string contract_month;

            public string feed;
        }

        /// <summary>
        /// Static, so a single value is shared by all instances; FromArgb(0, 255, 40) has full
        /// alpha and gives a bright green.
        /// </summary>
        private static Color colorUp = Color.FromArgb(0, 255, 40);

        /// <summary>
        /// FromArgb(255, 44, 0) with full alpha gives an orange-red.
        /// </summary>
        private static Color colorDown = Color.FromArgb(255, 44, 0);

        /// <summary>
        /// A named known colour rather than an ARGB triple.
        /// </summary>
        private static Color colorNoChange = Color.White;

        public ViewPriceQuoteIndexWELDAZO()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
        }

        /// <summary>
        /// Its single object parameter matches the shape of the WaitCallback and TimerCallback
        /// delegates from System.Threading.
        /// </summary>
        private void processCallback(object list)
        {
        }

        private void triggerDisplay(string a_product, decimal a_trend)
        {
        }

        private bool isDiffSource(string a_feed, string a_product)
        {
            return true;
        }

        private void display()
        {
        }

        private void displayHSI(bool a_init, decimal a_trend)
        {
        }

        private void displayHSIFspot(bool a_init, decimal a_trend)
        {
        }

        private void displayPageItem(bool a_init, bool a_top, decimal a_trend)
        {
        }

        private void displayDiffItem(bool a_fixed, bool a_upper)
        {
        }

        private string getPriceChangeText(decimal a_nominal, decimal a_base)
        {
            return null;
        }

        private string getPercentageChangeText(decimal a_nominal, decimal a_base)
        {
            return null;
        }

        private string getDifferenceText(decimal a_nominal, decimal a_base_nominal)
        {
            return null;
        }

        private string getChangeSign(decimal a_change, bool a_percentage)
        {
            return null;
        }

        private Color getChangeColor(decimal a_change)
        {
            return colorNoChange;
        }

        public override void initializeUI()
        {
        }

        public override void initializeUIForm()
        {
        }

        /// <summary>
        /// Has the (object, EventArgs) shape of the form's Load event, which WinForms raises once
        /// before a form is first shown.
        /// </summary>
        private void ViewPriceQuoteIndexWELDAZO_Load(object sender, EventArgs e)
        {
        }

        private void menuScaleToSmall_Click(object sender, EventArgs e)
        {
        }

        private void menuScaleToMedium_Click(object sender, EventArgs e)
        {
        }

        private void menuScaleToLarge_Click(object sender, EventArgs e)
        {
        }

        private void menuShowMoreLess_Click(object sender, EventArgs e)
        {
        }

        private void refreshMenu(int scale)
        {
        }

        private void disableMenu()
        {
        }

        private void refreshWidthMode()
        {
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A ControlCollection holds only a control's direct children, so nested controls are
        /// reached only through their own Controls collection.
        /// </summary>
        private void resizeFont(Control.ControlCollection coll, int scale)
        {
        }

        public override string getMiscSettings()
        {
            return null;
        }

        public override void setMiscSettings(string a_setting)
        {
        }

        public void updatePrevClose(string a_product, decimal a_close)
        {
        }

        private void gridIndex_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        /// <summary>
        /// MouseEventArgs gives the button and the click position within the grid.
        /// </summary>
        private void gridIndexBottom_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
