using lib.core;
using lib.ui;
using lib.ui.control;
using System;
using lib.ui.form;
using Dapfor.Net.App;
using lib.util;
using obmeno.pricefeed;
using Dapfor.Net.Query.Operand.Event;
using lib.ui.validation;
using Dapfor.Net.Query;
using Dapfor.Net.Ui;
using System.Runtime.CompilerServices;
using Dapfor.Net.Api;
using lib.ui.grid;
using Janus.Windows.GridEX;
using Dapfor.Net;
using Dapfor.Net.Query.Operand;
using Janus.Windows.UI.Tab;

namespace obmeno.ui.sp
{
    /// <summary>
    /// View showing the bid and ask of two products and the difference between them, with optional
    /// recording of ticks into a history.
    /// </summary>
    public class ViewSPPriceIndication : UIFunctionFormView
    {
        /// <summary>
        /// One recorded sample: a timestamp plus bid and ask for both products A and B.
        /// </summary>
        class PriceIndicationTick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PriceIndicationTick(DateTime a_timeStamp, decimal a_bidA, decimal a_bidB, decimal a_askA, decimal a_askB)
            {

            }

        }

        /// <summary>
        /// Ticks recorded for the current product pair. It implements ICloneable, so callers can
        /// take a copy apart from the live history.
        /// </summary>
        class PriceIndicationHistory : ICloneable
        {
            /// <summary>
            /// Sets the product pair the recorded ticks belong to.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ChangeProducts(string a_productA, string a_productB)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddTick(PriceIndicationTick a_tick)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public object Clone()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PriceIndicationHistory()
            {

            }
        }

        /// <summary>
        /// Timer job bound to one view. The scheduler calls run at the interval returned by
        /// getInterval.
        /// </summary>
        class TickRecorderTimer : ITimerProcess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TickRecorderTimer(ViewSPPriceIndication a_view)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            void ITimerProcess.run()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            int ITimerProcess.getInterval()
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewSPPriceIndication() : base()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// isProductA selects which of the two products is being set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setProduct(string a_product, bool isProductA)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct1_Validated(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct2_Validated(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void subscribeProduct(object a_control)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProductA()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProductB()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProduct(string a_product)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateBidA(decimal a_price)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateBidB(decimal a_price)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateAskA(decimal a_price)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateAskB(decimal a_price)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateDiff()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetDiff()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateDiffLabels()
        {

        }

        /// <summary>
        /// Callers such as the tick timer can check this before calling RecordTick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRecording()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RecordTick()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtProduct1 = new obmeno.control.TextBoxProduct();
            this.txtProduct2 = new obmeno.control.TextBoxProduct();
            this.btnExport = new lib.ui.control.UIButton();
            this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
            this.SuspendLayout();
            // 
            // txtProduct1
            // 
            this.txtProduct1.Location = new System.Drawing.Point(8, 8);
            this.txtProduct1.Name = "txtProduct1";
            this.txtProduct1.Size = new System.Drawing.Size(100, 20);
            this.txtProduct1.TabIndex = 0;
            this.txtProduct1.Validated += new System.EventHandler(this.txtProduct1_Validated);
            // 
            // txtProduct2
            // 
            this.txtProduct2.Location = new System.Drawing.Point(116, 8);
            this.txtProduct2.Name = "txtProduct2";
            this.txtProduct2.Size = new System.Drawing.Size(100, 20);
            this.txtProduct2.TabIndex = 1;
            this.txtProduct2.Validated += new System.EventHandler(this.txtProduct2_Validated);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(224, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // quoteReceiver
            // 
            this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
            // 
            // ViewSPPriceIndication
            // 
            this.Controls.Add(this.txtProduct1);
            this.Controls.Add(this.txtProduct2);
            this.Controls.Add(this.btnExport);
            this.Name = "ViewSPPriceIndication";
            this.Size = new System.Drawing.Size(307, 37);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private obmeno.control.TextBoxProduct txtProduct1;
        private obmeno.control.TextBoxProduct txtProduct2;
        private lib.ui.control.UIButton btnExport;
        private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
    }
}
