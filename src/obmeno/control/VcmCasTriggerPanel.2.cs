/*
 * A panel derived from UIView that holds labels, a DataGridView and a DataTable for a price range,
 * an imbalance side and quantity, and a start and end time window. Its public methods take prices
 * as ready-made strings and times as DateTime values. The private helpers each take a subset of
 * those same parameters: the three prices, the two imbalance strings, or the two times. Disposal
 * releases the component container if one exists and then hands off to the base view.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using obmeno.common;
using obmeno.common.client;

using lib.ui.control;
using System.Windows.Forms;

namespace obmeno.control
{
    public class VcmCasTriggerPanel : UIView
    {
        private System.Data.DataTable imbalPeriodTable;
        /// <summary>
        /// Number format pattern with three decimal places, so 12.5 formatted with it gives 12.500.
        /// It is static readonly, so every panel shares one instance and it cannot be reassigned
        /// after type initialization.
        /// </summary>
        private static readonly string DEFAULT_PRICE_FORMAT = "0.000";
        /// <summary>
        /// Designer component container. It stays null unless something assigns it, which is why
        /// Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVcmCas;
        private UILabel lblPriceRange;
        private UILabel lblImbalancePeriod;
        private UILabel lblLowerRefUpper;
        private UILabel lblColon1;
        private UILabel lblColon2;
        private DataGridView gridImbalPeriod;
        private UILabel lblColon0;
        private UILabel txtRefPrice;
        private UILabel lblRefPrice;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VcmCasTriggerPanel()
        {
        }

        /// <summary>
        /// Takes the three price strings that ShowPriceRange accepts together with the start and
        /// end times that ShowVcmPeriod accepts, all in one call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void TriggerRealTimeVcm(string lowerPrice, string refPrice, string upperPrice, DateTime startTime, DateTime endTime)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadVcmTime(DateTime startTime, DateTime endTime)
        {
        }

        /// <summary>
        /// Takes the same three price strings as ShowPriceRange plus the side and quantity strings
        /// that ShowImbalance accepts. The quantity arrives as text, not as a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowCas(string lowerPrice, string refPrice, string upperPrice, string imbalSide, string imbalQty)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setBuySellColor(System.Drawing.Color buyColor, System.Drawing.Color sellColor)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowPriceRange(string lowerPrice, string refPrice, string upperPrice)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowImbalance(string imbalSide, string imbalQty)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowVcmPeriod(DateTime startTime, DateTime endTime)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DisplayPriceRange(bool visible)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are touched only on a disposing call, not on a finalizer pass.
            // The null check covers a panel whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last and on both paths, so the control itself is released even
            // when components is null or disposing is false.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
