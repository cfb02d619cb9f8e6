/*
 * Shows live bid and ask prices for two products, A and B, and the spreads between them. A code
 * from either box, typed in or given through setProduct, is resolved to a product id in
 * subscribeProduct. That method swaps the old id's quote registration for the new one and clears
 * the stored prices. Quotes arrive in quoteReceiver_MessageReceived, which stores prices for the
 * side whose id matches and redraws the labels. initializeUI has to run first, so that the
 * connector is set and connected before any product is registered.
 */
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
    public class ViewSPPriceIndication : UIFunctionFormView
    {
        class PriceIndicationTick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PriceIndicationTick(DateTime a_timeStamp, decimal a_bidA, decimal a_bidB, decimal a_askA, decimal a_askB)
            {

            }

        }

        class PriceIndicationHistory : ICloneable
        {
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

        /// <summary>
        /// Product ids, taken from the product_id column, for boxes A and B. Each is null when its
        /// box holds no known product, and subscribeProduct compares against it to skip repeat
        /// registrations.
        /// </summary>
        private string m_productA;
        private string m_productB;
        /// <summary>
        /// Last bid and ask of each side. A value of 0 stands for no quote yet; unregisterProductA
        /// and unregisterProductB restore it, and updateDiff checks for it.
        /// </summary>
        private decimal m_bidA, m_bidB, m_askA, m_askB;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();
            // the main form's quote connector, as the price depth screen takes it
            quoteReceiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector;
            // Connecting here, before any product box is validated, gives registerProductId in
            // subscribeProduct a live connector.
            quoteReceiver.quoteConnector.ensureConnected();
            resetDiff();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExport_Click(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setProduct(string a_product, bool isProductA)
        {
            // If the id is not found, the raw id itself goes into the box, and subscribeProduct
            // then looks it up again through the box.
            System.Data.DataRow l_product = obmeno.info.MTSClientInfo.findProductById(a_product);
            obmeno.control.TextBoxProduct l_box = isProductA ? txtProduct1 : txtProduct2;
            l_box.setProductCode(l_product == null ? a_product : l_product["product_code"].ToString());
            // Registers at once instead of waiting for the box's Validated event.
            subscribeProduct(l_box);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct1_Validated(object sender, EventArgs e)
        {
            subscribeProduct(txtProduct1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProduct2_Validated(object sender, EventArgs e)
        {
            subscribeProduct(txtProduct2);
        }

        /// <summary>Takes the product of the box (A for txtProduct1, else B) and registers it for quotes in place of the one before.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void subscribeProduct(object a_control)
        {
            obmeno.control.TextBoxProduct l_box = (obmeno.control.TextBoxProduct)a_control;
            System.Data.DataRow l_product = l_box.findProductInfo();
            // A code that matches no product gives a null id, which unregisters the old product
            // and registers nothing.
            string l_id = l_product == null ? null : l_product["product_id"].ToString();
            bool l_isA = l_box == txtProduct1;
            // Validating the same product again returns here, so its quotes are not registered
            // twice and its stored prices are kept.
            if (l_id == (l_isA ? m_productA : m_productB))
            {
                return;
            }
            if (l_isA)
            {
                // The old id is unregistered while the field still holds it, because
                // unregisterProduct compares m_productA with m_productB to see whether the other
                // box shares it.
                unregisterProductA();
                m_productA = l_id;
            }
            else
            {
                unregisterProductB();
                m_productB = l_id;
            }
            // The labels must be cleared here, because updateDiff leaves lblDiff alone until all
            // four prices are nonzero again.
            resetDiff();
            if (l_id != null)
            {
                quoteReceiver.registerProductId(l_id);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProductA()
        {
            unregisterProduct(m_productA);
            m_bidA = m_askA = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProductB()
        {
            unregisterProduct(m_productB);
            m_bidB = m_askB = 0;
        }

        /// <summary>Stops the product's quotes unless the other box shows it too.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void unregisterProduct(string a_product)
        {
            // Runs before the field changes. Example: with A and B both X, changing A keeps X
            // registered for B; with A as X and B as Y, X is unregistered.
            if (!Library.isEmpty(a_product) && m_productA != m_productB)
            {
                quoteReceiver.unregisterProductId(a_product);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            PriceQuoteData l_quote = e.data;
            // Both flags are true when the two boxes show the same product, and then one quote
            // fills both sides.
            bool l_isA = l_quote.product_id == m_productA;
            bool l_isB = l_quote.product_id == m_productB;
            if (!l_isA && !l_isB)
            {
                return;
            }
            // A quote may carry only some fields, so only a bid or ask that is present is
            // overwritten; the other keeps its last value.
            if (l_quote.hasField(PQField.bid))
            {
                decimal l_bid = Library.toDecimal(l_quote.getValue(PQField.bid));
                if (l_isA) updateBidA(l_bid);
                if (l_isB) updateBidB(l_bid);
            }
            if (l_quote.hasField(PQField.ask))
            {
                decimal l_ask = Library.toDecimal(l_quote.getValue(PQField.ask));
                if (l_isA) updateAskA(l_ask);
                if (l_isB) updateAskB(l_ask);
            }
            // Runs for every matching quote, even one with neither field, and redraws from the
            // stored prices.
            updateDiff();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateBidA(decimal a_price)
        {
            m_bidA = a_price;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateBidB(decimal a_price)
        {
            m_bidB = a_price;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateAskA(decimal a_price)
        {
            m_askA = a_price;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateAskB(decimal a_price)
        {
            m_askB = a_price;
        }

        /// <summary>Shows the prices of A and B and, once both are quoted, their differences.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateDiff()
        {
            // A side that has not been quoted shows 0 here; for example, lblA reads "A 0 / 0" when
            // B's first quote arrives before A's.
            lblA.Text = "A " + m_bidA + " / " + m_askA;
            lblB.Text = "B " + m_bidB + " / " + m_askB;
            // Any zero price means a side has no quote yet. lblDiff then keeps its previous text,
            // which is the placeholder set by resetDiff after a product change.
            if (m_bidA == 0 || m_bidB == 0 || m_askA == 0 || m_askB == 0)
            {
                return;
            }
            updateDiffLabels();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resetDiff()
        {
            // Only the labels change here; the stored prices are zeroed separately, in
            // unregisterProductA and unregisterProductB.
            lblA.Text = "A - / -";
            lblB.Text = "B - / -";
            lblDiff.Text = "A-B - / -";
        }

        /// <summary>The bid of A less the ask of B (what selling A and buying B gives), and the ask of A less the bid of B.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateDiffLabels()
        {
            // Example: bid A 101.5, ask A 102, bid B 100 and ask B 100.5 give 101.5 - 100.5 = 1.0
            // and 102 - 100 = 2, shown as "A-B 1.0 / 2".
            lblDiff.Text = "A-B " + (m_bidA - m_askB) + " / " + (m_askA - m_bidB);
        }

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
            this.lblA = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblDiff = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblA, lblB, lblDiff: bid / ask of A and B, and their differences
            // 
            this.lblA.Location = new System.Drawing.Point(8, 36);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(100, 20);
            this.lblB.Location = new System.Drawing.Point(116, 36);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(100, 20);
            this.lblDiff.Location = new System.Drawing.Point(8, 60);
            this.lblDiff.Name = "lblDiff";
            this.lblDiff.Size = new System.Drawing.Size(291, 20);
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
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.lblDiff);
            this.Name = "ViewSPPriceIndication";
            this.Size = new System.Drawing.Size(307, 85);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// subscribeProduct tells A from B by comparing the box it gets with txtProduct1.
        /// </summary>
        private obmeno.control.TextBoxProduct txtProduct1;
        private obmeno.control.TextBoxProduct txtProduct2;
        private lib.ui.control.UIButton btnExport;
        /// <summary>
        /// Wired to quoteReceiver_MessageReceived in InitializeComponent; its quoteConnector is set
        /// only later, in initializeUI.
        /// </summary>
        private obmeno.pricefeed.PriceQuoteReceiver quoteReceiver;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.Label lblDiff;
    }
}
