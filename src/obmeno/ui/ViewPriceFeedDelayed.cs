/*
 * A price-feed view derived from ViewPriceFeed. Its second constructor records a size string in
 * the inherited m_size field, while the parameterless one leaves m_size as the base constructor
 * sets it.
 */
namespace obmeno.ui
{
    using lib.bo;
    using lib.dao;
    using lib.ui;
    using lib.utils;
    using mts.client.pricefeed;
    using obmeno.ui.controls.client;
    using mts.utils;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewPriceFeedDelayed : ViewPriceFeed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewPriceFeedDelayed()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewPriceFeedDelayed(string a_size)
        {
            // The base constructor has already finished before this assignment, so any base setup
            // that read m_size saw its earlier value and only code running afterwards sees a_size;
            // null is stored as given.
            base.m_size = a_size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]  
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the ViewPriceFeed base releases its components too.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
