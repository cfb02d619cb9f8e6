using System.Windows.Forms;
using lib.core;
using mts.api;
using mts.core;
using mts.query;
using lib.api;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    internal partial class ViewPriceQuoteDetailVELTEVELGreyMkt : ViewPriceQuoteDetailVELTEVEL
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewPriceQuoteDetailVELTEVELGreyMkt()
        {
            // Relies on the base VELTEVEL quote detail view for all data loading. This constructor
            // only adds this class's controls.
            this.InitializeComponent();
        }
    }
}
