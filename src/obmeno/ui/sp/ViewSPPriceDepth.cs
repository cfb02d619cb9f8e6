/*
 * Shows the five-level bid and ask depth of one selected product and turns clicks on those levels
 * into pre-filled order entries. setProductId moves the shared quote receiver's registration from
 * the old product to the new one. Each quote message for that product is copied into plain row
 * objects, and then the grids are invalidated so they repaint. gridV lays the levels out as rows
 * and gridH lays them out as columns across a price row and a QTY row; both are filled from the
 * same messages. initializeUI must run before a product is set, because it creates the fixed rows
 * and connects the receiver that the handlers index into without checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Data;
using lib.ui.control;
using lib.ui.model;
using lib.util;
using lib.info;
using obmeno.info;
using obmeno.order;
using lib.common;
using obmeno.pricefeed;

namespace obmeno.ui.sp
{
    /// <summary>
    /// The public methods are setProduct, setProductId, isExchangeSupported, clearFields and
    /// refreshScreenSetting. Everything else reacts to grid mouse and paint events, quote messages
    /// or resizing of the control.
    /// </summary>
    public class ViewSPPriceDepth : lib.ui.form.UIFunctionFormView, obmeno.ui.IViewPriceQuoteDetail, obmeno.ui.sp.IViewSP
    {
        /// <summary>
        /// Row object for gridV, holding one depth level. Its property names match the column Ids
        /// set in InitializeComponent, and the autofill and paint code read cells by those same
        /// Ids. A property therefore cannot be renamed without its column.
        /// </summary>
        public class PriceQuoteV
        {
            /// <summary>
            /// Values stay as the text that getValue returns. They are converted to decimal only
            /// when a click triggers autofill.
            /// </summary>
            private string _bid_vol;
            private string _bid;
            private string _ask;
            private string _ask_vol;
            /// <summary>
            /// The clear method resets only the quote values. It is used to blank the grid between
            /// products.
            /// </summary>
            public void clear()
            {
                this.bid_vol = null;
                this.bid = null;
                this.ask = null;
                this.ask_vol = null;

            }
            public string bid_vol
            {
                get
                {
                    return _bid_vol;
                }
                set
                {
                    _bid_vol = value;
                }

            }
            public string bid
            {
                get
                {
                    return _bid;
                }
                set
                {
                    _bid = value;
                }

            }
            public string ask
            {
                get
                {
                    return _ask;
                }
                set
                {
                    _ask = value;
                }

            }
            public string ask_vol
            {
                get
                {
                    return _ask_vol;
                }
                set
                {
                    _ask_vol = value;
                }

            }

        }

        /// <summary>
        /// Row object for gridH. One instance holds the price row and another holds the QTY row, so
        /// what bid1 to ask5 mean depends on which row the object sits in. Level n of each side
        /// sits in the field with suffix n.
        /// </summary>
        public class PriceQuoteH
        {
            /// <summary>
            /// _heading is set once, in initializeUI, from a localized message. The quote handler
            /// never writes it.
            /// </summary>
            private string _heading;
            private string _bid1;
            private string _bid2;
            private string _bid3;
            private string _bid4;
            private string _bid5;
            private string _ask1;
            private string _ask2;
            private string _ask3;
            private string _ask4;
            private string _ask5;
            /// <summary>
            /// The heading is left untouched, so the "Price" and "QTY" row labels survive clearing.
            /// </summary>
            public void clear()
            {
                this.bid1 = null;
                this.bid2 = null;
                this.bid3 = null;
                this.bid4 = null;
                this.bid5 = null;
                this.ask1 = null;
                this.ask2 = null;
                this.ask3 = null;
                this.ask4 = null;
                this.ask5 = null;
            }
            public string heading
            {
                get
                {
                    return _heading;
                }
                set
                {
                    _heading = value;
                }

            }
            public string bid1
            {
                get
                {
                    return _bid1;
                }
                set
                {
                    _bid1 = value;
                }

            }
            public string bid2
            {
                get
                {
                    return _bid2;
                }
                set
                {
                    _bid2 = value;
                }

            }
            public string bid3
            {
                get
                {
                    return _bid3;
                }
                set
                {
                    _bid3 = value;
                }

            }
            public string bid4
            {
                get
                {
                    return _bid4;
                }
                set
                {
                    _bid4 = value;
                }

            }
            public string bid5
            {
                get
                {
                    return _bid5;
                }
                set
                {
                    _bid5 = value;
                }

            }
            public string ask1
            {
                get
                {
                    return _ask1;
                }
                set
                {
                    _ask1 = value;
                }

            }
            public string ask2
            {
                get
                {
                    return _ask2;
                }
                set
                {
                    _ask2 = value;
                }

            }
            public string ask3
            {
                get
                {
                    return _ask3;
                }
                set
                {
                    _ask3 = value;
                }

            }
            public string ask4
            {
                get
                {
                    return _ask4;
                }
                set
                {
                    _ask4 = value;
                }

            }
            public string ask5
            {
                get
                {
                    return _ask5;
                }
                set
                {
                    _ask5 = value;
                }

            }

        }

        /// <summary>
        /// Id of the product registered with quoteReceiver, in the exchange:code form that
        /// setProduct builds. It is null until the first setProductId call. Incoming quotes are
        /// matched against it, and autofill looks it up to get the exchange and product code.
        /// </summary>
        private string productId;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// gridV starts hidden in InitializeComponent, and nothing in this class makes it visible.
        /// handleMouseClick therefore checks Visible to tell which layout is active.
        /// </summary>
        public UIGrid2 gridV;
        /// <summary>
        /// Created inside the components container and wired to quoteReceiver_MessageReceived in
        /// InitializeComponent. Its connector is assigned only in initializeUI.
        /// </summary>
        private PriceQuoteReceiver quoteReceiver;
        private UIGridColumnStyle gsBidVol;
        private UIGridColumnStyle gsBid;
        private UIGridColumnStyle gsAsk;
        private UIGridColumnStyle gsAskVol;
        public UIGrid2 gridH;
        private UIGridColumnStyle gsHeading;
        private UIGridColumnStyle gsBid1;
        private UIGridColumnStyle gsBid2;
        private UIGridColumnStyle gsBid3;
        private UIGridColumnStyle gsBid4;
        private UIGridColumnStyle gsBid5;
        private UIGridColumnStyle gsAsk1;
        private UIGridColumnStyle gsAsk2;
        private UIGridColumnStyle gsAsk3;
        private UIGridColumnStyle gsAsk4;
        private UIGridColumnStyle gsAsk5;
        /// <summary>
        /// Private and never reassigned after this initializer, so it stays true for the life of
        /// the view.
        /// </summary>
        private bool allowAutoFill = true;
        private System.Windows.Forms.ToolStripMenuItem menuChooseFG;
        private System.Windows.Forms.ToolStripMenuItem menuChooseBG;
        private System.Windows.Forms.ToolStripMenuItem menuResetColor;
        private System.Windows.Forms.ToolStripSeparator menuLineSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuScaleForm;

        /// <summary>
        /// Builds only the designer layout. The grid rows, alignment and feed connection wait for
        /// initializeUI, so the grids have no rows until that call.
        /// </summary>
        public ViewSPPriceDepth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The base setup runs first, then each grid is styled and given its
        /// fixed rows, then the rows are blanked, and last the receiver is connected. The quote
        /// handler and autofill cast and index these rows directly, so they depend on all of this
        /// having run.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
            SPUtil.initGrid(this.gridV);
            foreach (Dapfor.Net.Ui.Column c in gridV.Headers[0].Columns)
            {
                // Right-aligned cells make prices and quantities of different lengths line up on
                // their last digit.
                c.Appearance.CellTextAlignment = ContentAlignment.MiddleRight;
            }
            // The vertical grid gets five fixed rows, one per depth level. The quote handler
            // writes into these rows and never adds new ones.
            for (int i = 0; i < 5; i++)
            {
                this.gridV.Rows.Add(new PriceQuoteV());
            }

            // gridH's column widths and font size are not set here. ViewSPPriceDepth_Resize
            // derives them from the control size.
            SPUtil.initGridAppearance(gridH);
            SPUtil.initGridFont(gridH);
            foreach (Dapfor.Net.Ui.Column c in gridH.Headers[0].Columns)
            {
                c.Appearance.CellTextAlignment = ContentAlignment.MiddleRight;
                // gridH captions are centered. gridV's captions keep their default alignment.
                c.Appearance.CaptionTextAlignment = ContentAlignment.MiddleCenter;
            }
            // The horizontal grid has exactly two rows: row 0 holds prices and row 1 holds
            // quantities. The autofill and quote code index them by that position.
            PriceQuoteH hrow1 = new PriceQuoteH();
            // The label sits in the heading column. A click there matches no case in
            // triggerGridHAutoFill, so it fills nothing.
            hrow1.heading = ClientInfo.msg("Price");
            gridH.Rows.Add(hrow1);
            hrow1 = new PriceQuoteH();
            hrow1.heading = ClientInfo.msg("QTY");
            gridH.Rows.Add(hrow1);

            // clearFields also invalidates both grids, so the newly added rows are painted blank
            // with only their headings.
            clearFields();

            // The shared connector of the active main form is used, and it is connected now so
            // that later registerProductId calls can receive data.
            quoteReceiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).priceQuoteConnector;
            quoteReceiver.quoteConnector.ensureConnected();
        }

        /// <summary>
        /// Blanks every level in both grids in place and removes no rows. This keeps the fixed row
        /// counts that the quote handler and autofill rely on. A row whose DataObject is not of the
        /// expected type is skipped by the as-cast null check.
        /// </summary>
        public void clearFields()
        {
            foreach (Dapfor.Net.Ui.Row r in this.gridV.Rows)
            {
                PriceQuoteV pq = r.DataObject as PriceQuoteV;
                if (pq != null)
                {
                    pq.clear();
                }
            }
            // The row objects raise no change events, so without this call the old values would
            // stay on screen until some other repaint.
            this.gridV.Headers[0].InvalidateRows();
            foreach (Dapfor.Net.Ui.Row r in this.gridH.Rows)
            {
                PriceQuoteH pq = r.DataObject as PriceQuoteH;
                if (pq != null)
                {
                    pq.clear();
                }
            }
            this.gridH.Headers[0].InvalidateRows();
        }

        /// <summary>
        /// Switches the product on display. It updates the host form's caption, moves the receiver
        /// registration from the old id to the new one, and blanks the grids. An id equal to the
        /// current one leaves everything as it is.
        /// </summary>
        public void setProductId(string a_product_id)
        {
            // Re-selecting the same product does nothing. This avoids re-registering with the
            // receiver and clearing the grid.
            if (this.productId != a_product_id)
            {
                // dr is read without a null check. The caption update and every step after it
                // assume the id resolves to a product row.
                DataRow dr = MTSClientInfo.getProductById(a_product_id);

                // The caption always starts from this view's own Text, not from the form's current
                // caption. Switching products therefore replaces the " * code(name)" suffix
                // instead of stacking a second one.
                this.FindForm().Text = this.Text + " * " + dr["product_code"].ToString() + "(" + MTSClientInfo.getProductNameFromProductGroup(dr) + ")";

                // The previous product is unregistered before the new one is registered, so the
                // receiver never streams both. On the first call productId is still empty and
                // nothing is unregistered.
                if (!Library.isEmpty(this.productId))
                {
                    this.quoteReceiver.unregisterProductId(this.productId);
                }
                // productId changes before registration, so the first quotes for the new product
                // already pass the id check in quoteReceiver_MessageReceived.
                this.productId = a_product_id;
                // The fields are cleared before registering, so no prices from the old product
                // remain visible until the first quote arrives.
                clearFields();
                this.quoteReceiver.registerProductId(this.productId);
            }
        }

        /// <summary>
        /// The result ignores the exchange and depends only on allowAutoFill, which is set to true
        /// at construction.
        /// </summary>
        public bool isExchangeSupported(string a_exchange)
        {
            return allowAutoFill;
        }

        /// <summary>
        /// The product id is the exchange and the formatted product code joined by ":".
        /// fillDataToOrderInput later looks it up with getProductById.
        /// </summary>
        public void setProduct(string a_exchange, string a_product_code)
        {
            this.setProductId(a_exchange + ":" + MTSInfo.formatProductCode(a_exchange, a_product_code));
        }

        /// <summary>
        /// Click and double-click events of both grids all go to handleMouseClick. e.Clicks is what
        /// separates them, compared against the user's click-count setting.
        /// </summary>
        private void gridV_MouseClick(object sender, MouseEventArgs e)
        {
            handleMouseClick(e);
        }

        private void gridV_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            handleMouseClick(e);
        }

        private void gridH_MouseClick(object sender, MouseEventArgs e)
        {
            handleMouseClick(e);
        }

        private void gridH_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            handleMouseClick(e);
        }

        private void handleMouseClick(MouseEventArgs e)
        {
            try
            {
                // Both grids share one handler and are tested with the same mouse location, so the
                // Visible check stops a hidden grid from also firing. Only one grid is shown at a
                // time.
                if (gridV.HitTests.CellTest(e.Location) != null && gridV.Visible)
                {
                    // The autofill fires only once the click count reaches the user's setting.
                    // With that setting at 2, a single click does nothing, and only the
                    // double-click event triggers the fill.
                    if (e.Clicks >= MTSClientInfo.getUserAutoFillClickCount())
                    {
                        triggerGridVAutoFill();
                    }
                }
                if (gridH.HitTests.CellTest(e.Location) != null && gridH.Visible)
                {
                    if (e.Clicks >= MTSClientInfo.getUserAutoFillClickCount())
                    {
                        triggerGridHAutoFill();
                    }
                }
            }
            catch (Exception e2)
            {
                // Errors anywhere in the click path go to ClientLib.errHandle instead of escaping
                // the mouse event. The paint and quote handlers use Library.errHandle.
                ClientLib.errHandle(this, e2);
            }
        }

        private void fillDataToOrderInput(string a_bs, decimal a_price, decimal a_qty)
        {
            // The product row is looked up at fill time from productId, so the exchange and code
            // always belong to the product whose quotes are shown.
            DataRow dr = MTSClientInfo.getProductById(this.productId);

            MTSClientInfo.fillDataToOrderInputScreen(this, base.formGroupCode, null, a_bs, null, dr["exchange_code"].ToString(), dr["product_code"].ToString(), a_price, a_qty, null, true);
        }

        /// <summary>
        /// Works from the grid's focused row and column, not from the mouse position. The column Id
        /// picks the side, and also whether the quantity is the user's default or the cumulative
        /// depth.
        /// </summary>
        private void triggerGridVAutoFill()
        {
            if (gridV.FocusedRow != null && gridV.Headers[0].FocusedColumn != null)
            {
                string column = gridV.Headers[0].FocusedColumn.Id;

                if (column == "bid")
                {
                    decimal a_price = Library.toDecimal(gridV.FocusedRow["bid"].Text);

                    // Clicking a bid price pre-fills a sell order and clicking an ask price
                    // pre-fills a buy, so the order matches against the level shown.
                    fillDataToOrderInput(BSFlag.Sell, a_price, MTSClientInfo.getUserDefaultQty());
                }
                else if (column == "bid_vol")
                {
                    // The price comes from the bid cell of the clicked row even though bid_vol was
                    // clicked. The order is therefore priced at the deepest level included in the
                    // summed quantity.
                    decimal a_price = Library.toDecimal(gridV.FocusedRow["bid"].Text);
                    decimal qty = 0;
                    // The quantity is cumulative from the top row through the clicked row. With
                    // bid_vol values 10, 20 and 30 and the third row clicked, qty = 60. No default
                    // quantity is added here, matching the horizontal QTY row.
                    for (int i = 0; i <= gridV.FocusedRow.ChildIndex; i++)
                    {
                        // ChildIndex equals the depth level here because the five rows are added
                        // in order and sorting is disabled on gridV.
                        qty += Library.toDecimal(gridV.Rows[i][column].Text);
                    }

                    fillDataToOrderInput(BSFlag.Sell, a_price, qty);
                }
                else if (column == "ask")
                {
                    decimal a_price = Library.toDecimal(gridV.FocusedRow["ask"].Text);

                    fillDataToOrderInput(BSFlag.Buy, a_price, MTSClientInfo.getUserDefaultQty());
                }
                else if (column == "ask_vol")
                {
                    // This mirrors the bid_vol case on the ask side. With ask_vol 5 and 15 on the
                    // first two rows and the second row clicked, qty = 20, bought at that second
                    // row's ask price.
                    decimal a_price = Library.toDecimal(gridV.FocusedRow["ask"].Text);
                    decimal qty = 0;
                    for (int i = 0; i <= gridV.FocusedRow.ChildIndex; i++)
                    {
                        qty += Library.toDecimal(gridV.Rows[i][column].Text);
                    }

                    fillDataToOrderInput(BSFlag.Buy, a_price, qty);
                }
            }
        }

        /// <summary>
        /// In gridH the level comes from the column Id. The row only decides between the default
        /// quantity (price row) and the summed quantity (QTY row). No fill happens without a
        /// focused cell, and none happens for a row other than 0 or 1.
        /// </summary>
        private void triggerGridHAutoFill()
        {
            if (gridH.FocusedRow != null && gridH.Headers[0].FocusedColumn != null)
            {
                string column = gridH.Headers[0].FocusedColumn.Id;
                // The price always comes from row 0 of the clicked column, even when the QTY row
                // was clicked. A quantity click therefore still fills that level's price.
                decimal price = Library.toDecimal(gridH.Rows[0][column].Text);
                // The user's default quantity is used on the price row. A QTY-row click uses the
                // summed level quantities in place of it.
                decimal qty = MTSClientInfo.getUserDefaultQty();

                // Price row: clicking under A2, for example, buys the user's default quantity at
                // the A2 price.
                if (gridH.FocusedRow.ChildIndex == 0)
                {
                    // The heading column matches neither group of cases, so a click on a row label
                    // places nothing.
                    switch (column)
                    {
                        case "bid1":
                        case "bid2":
                        case "bid3":
                        case "bid4":
                        case "bid5":
                            fillDataToOrderInput(BSFlag.Sell, price, qty);
                            break;
                        case "ask1":
                        case "ask2":
                        case "ask3":
                        case "ask4":
                        case "ask5":
                            fillDataToOrderInput(BSFlag.Buy, price, qty);
                            break;
                    }
                    return;
                }

                if (gridH.FocusedRow.ChildIndex == 1)
                {
                    // qty still holds the default quantity at this point. It is reset so that the
                    // summed depth replaces the default instead of adding to it.
                    qty = 0;
                    switch (column)
                    {
                        // The case chain falls from the clicked level down to level 1, adding each
                        // quantity. Clicking bid3, for example, sums bid3 + bid2 + bid1.
                        // The goto order must stay descending, or levels would
                        // be skipped or counted twice.
                        case "bid5":
                            qty += Library.toDecimal(gridH.Rows[1]["bid5"].Text);
                            goto case "bid4";
                        case "bid4":
                            qty += Library.toDecimal(gridH.Rows[1]["bid4"].Text);
                            goto case "bid3";
                        case "bid3":
                            qty += Library.toDecimal(gridH.Rows[1]["bid3"].Text);
                            goto case "bid2";
                        case "bid2":
                            qty += Library.toDecimal(gridH.Rows[1]["bid2"].Text);
                            goto case "bid1";
                        // Clicking bid1 in the QTY row enters the chain here directly and sells
                        // only the level-1 quantity at the bid1 price.
                        case "bid1":
                            qty += Library.toDecimal(gridH.Rows[1]["bid1"].Text);
                            fillDataToOrderInput(BSFlag.Sell, price, qty);
                            break;
                        // This follows the same cumulative walk as the bid side: from the clicked
                        // ask level down to ask1.
                        case "ask5":
                            qty += Library.toDecimal(gridH.Rows[1]["ask5"].Text);
                            goto case "ask4";
                        case "ask4":
                            qty += Library.toDecimal(gridH.Rows[1]["ask4"].Text);
                            goto case "ask3";
                        case "ask3":
                            qty += Library.toDecimal(gridH.Rows[1]["ask3"].Text);
                            goto case "ask2";
                        case "ask2":
                            qty += Library.toDecimal(gridH.Rows[1]["ask2"].Text);
                            goto case "ask1";
                        // With ask1 = 4 and ask2 = 6, clicking ask2 in the QTY row gives qty = 6 +
                        // 4 = 10, bought at the ask2 price.
                        case "ask1":
                            qty += Library.toDecimal(gridH.Rows[1]["ask1"].Text);
                            fillDataToOrderInput(BSFlag.Buy, price, qty);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the depth lists of one quote message into both grids. getAllData returns values
        /// indexed by field number, and the index is cast to PQFieldList, so slot positions must
        /// line up with that enum's values. Only non-null IList entries are used, and of those only
        /// tradelist and buylist have any effect.
        /// </summary>
        private void quoteReceiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            try
            {
                PriceQuoteData syncQuote = e.data;
                // Messages for other products are dropped. The receiver can still deliver quotes
                // for a product that was just unregistered.
                if (syncQuote.product_id == this.productId)
                {
                    object[] tradeMap = e.data.getAllData();

                    for (int i = 0; i < tradeMap.Length; i++)
                    {
                        if (tradeMap[i] != null)
                        {
                            string fn = obmeno.pricefeed.PQMapping.getAttribute(i).fieldName;
                            if (tradeMap[i] is System.Collections.IList)
                            {
                                System.Collections.IList ilist = tradeMap[i] as System.Collections.IList;

                                switch ((PQFieldList)i)
                                {
                                    // The tradelist feeds the bid side and the buylist feeds the
                                    // ask side. When the list is shorter than a grid's levels, the
                                    // surplus levels are set to empty, so stale prices from the
                                    // previous quote never remain.
                                    case PQFieldList.tradelist:
                                        // The loop runs over gridV's existing rows, five from
                                        // initializeUI. The row count, not the list length,
                                        // decides how many levels are written.
                                        for (int k = 0; k < this.gridV.Rows.Count; k++)
                                        {
                                            var row = (PriceQuoteV)this.gridV.Rows[k].DataObject;

                                            if (ilist.Count > k)
                                            {
                                                // Each list element is itself a PriceQuoteData for
                                                // one level, read through getValue for its price and
                                                // qty.
                                                var ilistd = (PriceQuoteData)ilist[k];
                                                row.bid = ilistd.getValue(PQField.price);
                                                row.bid_vol = ilistd.getValue(PQField.qty);
                                            }
                                            else
                                            {
                                                // String.Empty, not null, marks a level that the
                                                // latest quote left out. clear() uses null for a
                                                // grid cleared between products.
                                                row.bid = String.Empty;
                                                row.bid_vol = String.Empty;
                                            }
                                        }
                                        // The horizontal grid holds a fixed five levels. List
                                        // entries beyond the fifth are ignored, and the grid rows
                                        // are assumed to be price then QTY, in the order
                                        // initializeUI adds them.
                                        for (int k = 0; k < 5; k++)
                                        {
                                            // Both lookups return the same two row objects on
                                            // every pass. k only selects which of the five level
                                            // fields is written.
                                            var priceRow = (PriceQuoteH)this.gridH.Rows[0].DataObject;
                                            var qtyRow = (PriceQuoteH)this.gridH.Rows[1].DataObject;

                                            if (ilist.Count > k)
                                            {
                                                var ilistd = (PriceQuoteData)ilist[k];
                                                // k = 0 fills bid1 and k = 4 fills bid5. List item 0
                                                // therefore lands in the same level as gridV's top
                                                // row.
                                                switch (k)
                                                {
                                                    case 0:
                                                        priceRow.bid1 = ilistd.getValue(PQField.price);
                                                        qtyRow.bid1 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 1:
                                                        priceRow.bid2 = ilistd.getValue(PQField.price);
                                                        qtyRow.bid2 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 2:
                                                        priceRow.bid3 = ilistd.getValue(PQField.price);
                                                        qtyRow.bid3 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 3:
                                                        priceRow.bid4 = ilistd.getValue(PQField.price);
                                                        qtyRow.bid4 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 4:
                                                        priceRow.bid5 = ilistd.getValue(PQField.price);
                                                        qtyRow.bid5 = ilistd.getValue(PQField.qty);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (k)
                                                {
                                                    case 0:
                                                        priceRow.bid1 = String.Empty;
                                                        qtyRow.bid1 = String.Empty;
                                                        break;
                                                    case 1:
                                                        priceRow.bid2 = String.Empty;
                                                        qtyRow.bid2 = String.Empty;
                                                        break;
                                                    case 2:
                                                        priceRow.bid3 = String.Empty;
                                                        qtyRow.bid3 = String.Empty;
                                                        break;
                                                    case 3:
                                                        priceRow.bid4 = String.Empty;
                                                        qtyRow.bid4 = String.Empty;
                                                        break;
                                                    case 4:
                                                        priceRow.bid5 = String.Empty;
                                                        qtyRow.bid5 = String.Empty;
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    case PQFieldList.buylist:
                                        // Same two passes as tradelist, writing the ask fields. A
                                        // message that carries only one of the two lists leaves
                                        // the other side's values as they were.
                                        for (int k = 0; k < this.gridV.Rows.Count; k++)
                                        {
                                            var row = (PriceQuoteV)this.gridV.Rows[k].DataObject;
                                            if (ilist.Count > k)
                                            {
                                                var ilistd = (PriceQuoteData)ilist[k];
                                                row.ask = ilistd.getValue(PQField.price);
                                                row.ask_vol = ilistd.getValue(PQField.qty);
                                            }
                                            else
                                            {
                                                row.ask = String.Empty;
                                                row.ask_vol = String.Empty;
                                            }
                                        }
                                        for (int k = 0; k < 5; k++)
                                        {
                                            var priceRow = (PriceQuoteH)this.gridH.Rows[0].DataObject;
                                            var qtyRow = (PriceQuoteH)this.gridH.Rows[1].DataObject;

                                            if (ilist.Count > k)
                                            {
                                                var ilistd = (PriceQuoteData)ilist[k];
                                                switch (k)
                                                {
                                                    case 0:
                                                        priceRow.ask1 = ilistd.getValue(PQField.price);
                                                        qtyRow.ask1 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 1:
                                                        priceRow.ask2 = ilistd.getValue(PQField.price);
                                                        qtyRow.ask2 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 2:
                                                        priceRow.ask3 = ilistd.getValue(PQField.price);
                                                        qtyRow.ask3 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 3:
                                                        priceRow.ask4 = ilistd.getValue(PQField.price);
                                                        qtyRow.ask4 = ilistd.getValue(PQField.qty);
                                                        break;
                                                    case 4:
                                                        priceRow.ask5 = ilistd.getValue(PQField.price);
                                                        qtyRow.ask5 = ilistd.getValue(PQField.qty);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (k)
                                                {
                                                    case 0:
                                                        priceRow.ask1 = String.Empty;
                                                        qtyRow.ask1 = String.Empty;
                                                        break;
                                                    case 1:
                                                        priceRow.ask2 = String.Empty;
                                                        qtyRow.ask2 = String.Empty;
                                                        break;
                                                    case 2:
                                                        priceRow.ask3 = String.Empty;
                                                        qtyRow.ask3 = String.Empty;
                                                        break;
                                                    case 3:
                                                        priceRow.ask4 = String.Empty;
                                                        qtyRow.ask4 = String.Empty;
                                                        break;
                                                    case 4:
                                                        priceRow.ask5 = String.Empty;
                                                        qtyRow.ask5 = String.Empty;
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    // The rows hold plain objects with no change notification, so the grids must
                    // be invalidated to show the new values.
                    this.gridV.Headers[0].InvalidateRows();
                    this.gridH.Headers[0].InvalidateRows();
                }
            }
            catch (Exception e2)
            {
                // An exception is passed to Library.errHandle and does not propagate out of the
                // receiver's event.
                Library.errHandle(this, e2);
            }
        }

        /// <summary>
        /// Runs for each cell paint of gridH. It colors bid and ask columns with the user's colors,
        /// draws a dark divider between bid1 and ask1, and gives the heading column the header
        /// panel's background.
        /// </summary>
        private void gridH_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            if (e.Cell.Column != null)
            {
				try
				{
					// The focused-cell white is overwritten below for bid and ask columns. It
					// therefore shows only in the heading column.
					if (e.Cell.Focused)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
					}

					string column = e.Cell.Column.Id;
					// The prefix test covers all five bid columns at once. The heading column
					// matches neither prefix.
					if (column.StartsWith("bid"))
					{
						e.Appearance.ForeColor = SPUtil.UserBidColor;
						if (column == "bid1")
						{
							// The pen is created and disposed on each paint of this cell by the
							// using block.
							using (Pen p = new Pen(Color.Black))
							{
								Rectangle r = e.Cell.VirtualBounds;
								// The background is painted here and then masked out of the later
								// parts. This lets the separator line drawn next stay visible
								// instead of being painted over.
								e.PaintBackground();
								e.Parts &= ~Dapfor.Net.Ui.PaintPart.Background;
								// The dark line sits on the right edge of bid1 and the left edge
								// of ask1, marking the split between the bid and ask sides.
								e.Graphics.DrawLine(p, new Point(r.Right - 2, r.Top), new Point(r.Right - 2, r.Bottom));
							}
						}
					}
					else if (column.StartsWith("ask"))
					{
						e.Appearance.ForeColor = SPUtil.UserAskColor;
						if (column == "ask1")
						{
							using (Pen p = new Pen(Color.Black))
							{
								Rectangle r = e.Cell.VirtualBounds;
								e.PaintBackground();
								e.Parts &= ~Dapfor.Net.Ui.PaintPart.Background;
								// bid1's line is drawn 2 pixels inside its right edge and ask1's
								// line at its left edge, so the split is marked from both sides of
								// the shared border.
								e.Graphics.DrawLine(p, new Point(r.Left, r.Top), new Point(r.Left, r.Bottom));
							}
						}
					}
					else if (column == "heading")
					{
						// The row-label column takes the column panel's background color, so the
						// Price and QTY labels are shaded like the header.
						e.Appearance.BackColor = e.Cell.Column.Header.Appearance.ColumnPanel.BackColor;
					}
				}
				catch (Exception e2)
				{
					Library.errHandle(this, e2);
				}
            }
        }

        /// <summary>
        /// Only the text color is set here: there is no divider and no heading column, unlike
        /// gridH's painter.
        /// </summary>
        private void gridV_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            if (e.Cell.Column != null)
            {
				try
				{
					if (e.Cell.Focused)
					{
						e.Appearance.ForeColor = System.Drawing.Color.White;
					}

					switch (e.Cell.Column.Id)
					{
						case "bid":
						case "bid_vol":
							e.Appearance.ForeColor = SPUtil.UserBidColor;
							break;
						case "ask":
						case "ask_vol":
							e.Appearance.ForeColor = SPUtil.UserAskColor;
							break;
					}
				}
				catch (Exception e2)
				{
					Library.errHandle(this, e2);
				}
            }
        }

        /// <summary>
        /// Applies the same SPUtil refresh to both grids, whether or not each one is visible.
        /// </summary>
        public void refreshScreenSetting()
        {
            SPUtil.refreshSPGridSetting(this.gridV);
            SPUtil.refreshSPGridSetting(this.gridH);
        }

        /// <summary>
        /// Only gridH is sized here. gridV is docked to fill and its header stretches all columns.
        /// </summary>
        private void ViewSPPriceDepth_Resize(object sender, EventArgs e)
        {
            try
            {
                // Three equal bands share the height: the caption panel plus the two data rows
                // (price and QTY). The 8 pixels are held back before dividing, so a 68-pixel
                // control gives (68 - 8) / 3 = 20 per band.
                int height = (this.Size.Height - 8) / 3;
                // The width is split evenly over all eleven columns, heading included. For a
                // 521-pixel control that gives 521 / 11 = 47 each, after integer division.
                int width = (this.Size.Width) / this.gridH.Headers[0].Count;

                this.gridH.Headers[0].ColumnPanelHeight = height;
                this.gridH.Rows[0].Height = height;
                this.gridH.Rows[1].Height = height;


                // The font grows from 6 points until its line height first reaches the band
                // height. The chosen font can therefore be slightly taller than the band, never
                // shorter.
                Font f = new Font(this.gridH.Headers[0].Appearance.RowFont.FontFamily, 6);
                // This loop ends only when the band height is reachable. A zero or negative
                // height, as on a very small control, skips the loop and keeps the 6-point font.
                while (f.GetHeight() < height)
                {
                    f = new Font(f.FontFamily, f.Size + 1);
                }

                // Caption and row text share the chosen font, so the header and the two data rows
                // scale together.
                this.gridH.Headers[0].Appearance.ColumnCaptionFont = f;
                this.gridH.Headers[0].Appearance.RowFont = f;
                foreach (Dapfor.Net.Ui.Column c in this.gridH.Headers[0].Columns)
                {
                    // The heading column gets the same width as each level column.
                    c.Width = width;
                }
            }
            catch (Exception e2)
            {
                ClientLib.errHandle(this, e2);
            }
        }

        /// <summary>
        /// Disposing the components container also disposes quoteReceiver and the column styles
        /// created with it in InitializeComponent; the base control is disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids with their headers and columns, wires every event handler the class
        /// uses, and adds both grids docked to fill. The column Ids set here are the strings that
        /// the paint, autofill and quote code switch on, so changing one means changing those
        /// switches too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuChooseFG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChooseBG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuResetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLineSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuScaleForm = new System.Windows.Forms.ToolStripMenuItem();
            Dapfor.Net.Ui.Header header3 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column17 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column18 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column19 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column20 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Header header4 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column21 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column22 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column23 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column24 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column25 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column26 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column27 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column28 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column29 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column30 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column31 = new Dapfor.Net.Ui.Column();
            this.gridV = new lib.ui.control.UIGrid2();
            this.gsBidVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAskVol = new lib.ui.control.UIGridColumnStyle(this.components);
            this.quoteReceiver = new obmeno.pricefeed.PriceQuoteReceiver(this.components);
            this.gridH = new lib.ui.control.UIGrid2();
            this.gsHeading = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid3 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBid5 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk3 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAsk5 = new lib.ui.control.UIGridColumnStyle(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridH)).BeginInit();
            this.SuspendLayout();
            // 
            // menuChooseFG
            // 
            this.menuChooseFG.Visible = false;
            // 
            // menuChooseBG
            // 
            this.menuChooseBG.Visible = false;
            // 
            // menuResetColor
            // 
            this.menuResetColor.Visible = false;
            // 
            // menuLineSeparator3
            // 
            this.menuLineSeparator3.Visible = false;
            // 
            // menuScaleForm
            // 
            this.menuScaleForm.Visible = false;
            // 
            // gridV
            // 
            this.gridV.Appearance.HorizontalLines = true;
            this.gridV.Appearance.VerticalLines = true;
            this.gridV.DataConnection.AllowNew = false;
            this.gridV.DataMember = "trades";
            this.gridV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridV.FocusSettings.Color = System.Drawing.Color.Green;
            this.gridV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gridV.gridAttribute.allowAddNew = false;
            this.gridV.gridAttribute.allowDelete = false;
            this.gridV.gridAttribute.allowEdit = false;
            this.gridV.gridAttribute.columnAutoResize = false;
            this.gridV.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsBidVol,
            this.gsBid,
            this.gsAsk,
            this.gsAskVol});
            this.gridV.gridAttribute.showRecordNavigator = false;
            header3.Appearance.ColumnCaptionFont = new System.Drawing.Font("Verdana", 8.25F);
            header3.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Green, System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.Vertical);
            header3.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            header3.Appearance.RowFont = new System.Drawing.Font("Verdana", 8.25F);
            column17.Id = "bid_vol";
            column17.Name = "bid_vol";
            column17.Width = 52;
            column18.Id = "bid";
            column18.Name = "bid";
            column18.Width = 52;
            column19.Id = "ask";
            column19.Name = "ask";
            column19.Width = 52;
            column20.Id = "ask_vol";
            column20.Name = "ask_vol";
            column20.Width = 52;
            header3.Columns.Add(column17);
            header3.Columns.Add(column18);
            header3.Columns.Add(column19);
            header3.Columns.Add(column20);
            header3.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.gridV.Headers.Add(header3);
            this.gridV.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.AlwaysVisible;
            this.gridV.Highlighting.Color = System.Drawing.Color.Transparent;
            this.gridV.Location = new System.Drawing.Point(0, 0);
            this.gridV.Name = "gridV";
            this.gridV.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
            this.gridV.noScrollWhenRowClick = true;
            this.gridV.Selection.Enabled = false;
            this.gridV.Size = new System.Drawing.Size(521, 68);
            this.gridV.Sort.Enabled = false;
            this.gridV.Sort.MultipleEnabled = false;
            this.gridV.TabIndex = 3;
            this.gridV.TabStop = false;
            this.gridV.Visible = false;
            this.gridV.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridV_MouseDoubleClick);
            this.gridV.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.gridV_PaintCell);
            this.gridV.MouseClick += new System.Windows.Forms.MouseEventHandler(gridV_MouseClick);
            // 
            // gsBidVol
            // 
            this.gsBidVol.headerText = "=PQ.BidVol";
            this.gsBidVol.key = "bid_vol";
            // 
            // gsBid
            // 
            this.gsBid.headerText = "=PQ.Bid";
            this.gsBid.key = "bid";
            // 
            // gsAsk
            // 
            this.gsAsk.headerText = "=PQ.Ask";
            this.gsAsk.key = "ask";
            // 
            // gsAskVol
            // 
            this.gsAskVol.headerText = "=PQ.AskVol";
            this.gsAskVol.key = "ask_vol";
            // 
            // quoteReceiver
            // 
            this.quoteReceiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.quoteReceiver_MessageReceived);
            // 
            // gridH
            // 
            this.gridH.Appearance.HorizontalLines = true;
            this.gridH.Appearance.VerticalLines = true;
            this.gridH.DataConnection.AllowNew = false;
            this.gridH.DataMember = "trades";
            this.gridH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridH.FocusSettings.Color = System.Drawing.Color.Green;
            this.gridH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.gridH.gridAttribute.allowAddNew = false;
            this.gridH.gridAttribute.allowDelete = false;
            this.gridH.gridAttribute.allowEdit = false;
            this.gridH.gridAttribute.columnAutoResize = false;
            this.gridH.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsHeading,
            this.gsBid1,
            this.gsBid2,
            this.gsBid3,
            this.gsBid4,
            this.gsBid5,
            this.gsAsk1,
            this.gsAsk2,
            this.gsAsk3,
            this.gsAsk4,
            this.gsAsk5});
            this.gridH.gridAttribute.showRecordNavigator = false;
            header4.Appearance.ColumnCaptionFont = new System.Drawing.Font("Verdana", 9F);
            header4.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Green, System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.Vertical);
            header4.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            column21.Id = "heading";
            column21.Movable = false;
            column21.Name = "heading";
            column21.Width = 60;
            column22.Id = "bid5";
            column22.Movable = false;
            column22.Name = "bid5";
            column22.Width = 60;
            column23.Id = "bid4";
            column23.Movable = false;
            column23.Name = "bid4";
            column23.Width = 60;
            column24.Id = "bid3";
            column24.Movable = false;
            column24.Name = "bid3";
            column24.Width = 60;
            column25.Id = "bid2";
            column25.Movable = false;
            column25.Name = "bid2";
            column25.Width = 60;
            column26.Id = "bid1";
            column26.Movable = false;
            column26.Name = "bid1";
            column26.Width = 60;
            column27.Id = "ask1";
            column27.Movable = false;
            column27.Name = "ask1";
            column27.Width = 60;
            column28.Id = "ask2";
            column28.Movable = false;
            column28.Name = "ask2";
            column28.Width = 60;
            column29.Id = "ask3";
            column29.Movable = false;
            column29.Name = "ask3";
            column29.Width = 60;
            column30.Id = "ask4";
            column30.Movable = false;
            column30.Name = "ask4";
            column30.Width = 60;
            column31.Id = "ask5";
            column31.Movable = false;
            column31.Name = "ask5";
            column31.Width = 60;
            header4.Columns.Add(column21);
            header4.Columns.Add(column22);
            header4.Columns.Add(column23);
            header4.Columns.Add(column24);
            header4.Columns.Add(column25);
            header4.Columns.Add(column26);
            header4.Columns.Add(column27);
            header4.Columns.Add(column28);
            header4.Columns.Add(column29);
            header4.Columns.Add(column30);
            header4.Columns.Add(column31);
            header4.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.gridH.Headers.Add(header4);
            this.gridH.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.AlwaysVisible;
            this.gridH.Highlighting.Color = System.Drawing.Color.Transparent;
            this.gridH.Location = new System.Drawing.Point(0, 0);
            this.gridH.Name = "gridH";
            this.gridH.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
            this.gridH.noScrollWhenRowClick = true;
            this.gridH.Selection.Enabled = false;
            this.gridH.Size = new System.Drawing.Size(521, 68);
            this.gridH.Sort.Enabled = false;
            this.gridH.Sort.MultipleEnabled = false;
            this.gridH.TabIndex = 4;
            this.gridH.TabStop = false;
            this.gridH.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridH_MouseDoubleClick);
            this.gridH.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.gridH_PaintCell);
            this.gridH.MouseClick += new System.Windows.Forms.MouseEventHandler(gridH_MouseClick);
            // 
            // gsHeading
            // 
            this.gsHeading.key = "heading";
            // 
            // gsBid1
            // 
            this.gsBid1.headerText = "B1";
            this.gsBid1.key = "bid1";
            // 
            // gsBid2
            // 
            this.gsBid2.headerText = "B2";
            this.gsBid2.key = "bid2";
            // 
            // gsBid3
            // 
            this.gsBid3.headerText = "B3";
            this.gsBid3.key = "bid3";
            // 
            // gsBid4
            // 
            this.gsBid4.headerText = "B4";
            this.gsBid4.key = "bid4";
            // 
            // gsBid5
            // 
            this.gsBid5.headerText = "B5";
            this.gsBid5.key = "bid5";
            // 
            // gsAsk1
            // 
            this.gsAsk1.headerText = "A1";
            this.gsAsk1.key = "ask1";
            // 
            // gsAsk2
            // 
            this.gsAsk2.headerText = "A2";
            this.gsAsk2.key = "ask2";
            // 
            // gsAsk3
            // 
            this.gsAsk3.headerText = "A3";
            this.gsAsk3.key = "ask3";
            // 
            // gsAsk4
            // 
            this.gsAsk4.headerText = "A4";
            this.gsAsk4.key = "ask4";
            // 
            // gsAsk5
            // 
            this.gsAsk5.headerText = "A5";
            this.gsAsk5.key = "ask5";
            // 
            // ViewSPPriceDepth
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.gridH);
            this.Controls.Add(this.gridV);
            this.Name = "ViewSPPriceDepth";
            this.Size = new System.Drawing.Size(521, 68);
            this.Resize += new System.EventHandler(this.ViewSPPriceDepth_Resize);
            this.Controls.SetChildIndex(this.gridV, 0);
            this.Controls.SetChildIndex(this.gridH, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridH)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
