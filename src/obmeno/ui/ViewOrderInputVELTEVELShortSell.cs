/*
 * A short-sell screen derived from ViewOrderInputVELTEVEL that accepts every exchange through
 * isExchangeSupported and overrides the value reset and the sendOrderBefore hook, which receives
 * the OrderInputInfo.
 */
namespace obmeno.ui
{
    using lib.bo;
    using lib.client;
    using lib.dao;
    using lib.utils;
    using obmeno.order;
    using mts.strategy;
    using obmeno.ui;
    using obmeno.ui.controls.client;
    using obmeno.ui.utils;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Short-sell order entry, derived from ViewOrderInputVELTEVEL.
    /// </summary>
    public class ViewOrderInputVELTEVELShortSell : ViewOrderInputVELTEVEL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewOrderInputVELTEVELShortSell()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool isExchangeSupported(string a_exchange)
        {
            // a_exchange is never read, so null, empty or unknown codes all pass, and this
            // override replaces the base class's exchange check for this screen.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void resetValue()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the base order screen releases its components too.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
