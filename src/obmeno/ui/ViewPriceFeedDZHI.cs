/*
 * Two Windows Forms views for price data. ViewPriceFeedDZHI hosts a web browser. When a focused
 * page finishes navigating, it sets a cookie and navigates again with the current exchange and
 * product appended. processCommand parses colon-separated commands, requests a price from the
 * price-feed server and, on an OK reply, opens an offering index quote on the UI thread. sEncrypt
 * is an AES helper that returns Base64. ViewPriceQuoteDetailVELTEVEL5 fills the order-depth,
 * trade-ticker and price-depth tables, and turns grid clicks, double-clicks and key presses into
 * order-input fills and SELECT_ITEM events. It also keeps a VCM label current: loadLatestVcmInfo
 * arms vcm_timer, and the timer's handler checks the VCM data again and calls loadLatestVcmInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;

using lib.core;
using lib.util;
using lib.client;
using lib.common;
using lib.ui;
using lib.ui.control;
using mts.client;
using obmeno.common;
using obmeno.control;
using obmeno.pricefeed;
using obmeno.ui.control;

namespace obmeno.ui 
{
	/// <summary>
	/// Summary description for ViewPriceFeedDZHI.
	/// </summary>
	public class ViewPriceFeedDZHI : ViewPriceFeed
	{
		/// <summary>
		/// Every sEncrypt call uses this same IV. Its length must equal the cipher block size,
		/// which is 16 bytes for the default 128-bit Rijndael block, or CreateEncryptor throws.
		/// </summary>
		private static readonly byte[] initVectorBytes = Encoding.ASCII.GetBytes("IV_PLACEHOLDER16");

		/// <summary>
		/// Adds a prefix of the instance id, the current time and the class name before the
		/// message. With instanceID 3, "processCommand - x" is passed to debugOut2 as "[3] 14:05:09
		/// ViewPriceFeedDZHI.processCommand - x".
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			string prefix = "[" + this.instanceID + "] " + Utils.timeNowStr("HH:mm:ss") + " " + this.GetType().Name + ".";
			debugOut2(prefix + a_msg, a_param);
		}
		public ViewPriceFeedDZHI():base()
		{

		}

		/// <summary>
		/// InitializeComponent is empty, so building the UI adds no controls here.
		/// </summary>
		public override void initializeUI()
		{
			InitializeComponent();
		}

        //DZHI
        private void webKitBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Only logs the title of the loaded page; navigation logic lives in the Navigated
            // handler.
            debugOut("Document title ={0}", this.webKitBrowser1.DocumentTitle);
        }

        /// <summary>
        /// Runs after every navigation of the embedded browser and only acts for the focused view.
        /// It appends "&amp;symbol=&lt;exchange&gt;&amp;product=&lt;code&gt;" to the URL it just
        /// reached and navigates there. For example, "p?x=1" with exchange E and product 700
        /// becomes "p?x=1&amp;symbol=E&amp;product=700".
        /// </summary>
        private void webKitBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Without a control center there is no way to tell which view has focus, so the
            // handler stops.
            var a_cur_control_center = ViewControlUtils.getCurrentControlCenter();
            if (a_cur_control_center == null)
            {
                debugOut("webKitBrowser1_Navigated a_cur_control_center is null");
                return; //for other form debug only
            }
            // Several views can share this handler; only the focused one may change the browser
            // location.
            if (!a_cur_control_center.isFocusedView(this.instanceID))
            {
                debugOut("webKitBrowser1_Navigated not focused");
                return;
            }

            // A URL that already carries the symbol marker came from this handler's own Navigate
            // call, so returning here stops it from navigating in an endless loop.
            if (e.Url.ToString().Contains("&symbol="))
                return;

            string url = e.Url.ToString() + "&symbol=";

            // With no exchange selected, no URL can be built and the browser stays where it is.
            if (this.curExchange != "")
            {
                url = url + this.curExchange + "&product=" + this.curProductCode;
                debugOut("url={0}", url);
                // Sets the cookie up to five times and stops as soon as the browser is not busy.
                // Each retry sleeps 200 ms, so the wait tops out at 5 × 200 = 1000 ms before
                // navigation goes ahead anyway.
                int count = 5;

                while (count > 0)
                {
                    debugOut("do INTERNET_SET_COOKIE count={0}", count);
                    INTERNET_SET_COOKIE("http://rtisassets.veltevel.com.hk", "DZHi", "COOKIE_VALUE_PLACEHOLDER", null);

                    if (!webKitBrowser1.IsBusy)
                        break;

                    Thread.Sleep(200);
                    count--;
                }
                // If the browser has history, it first returns to its home page, and then the
                // symbol URL is loaded.
                if (webKitBrowser1.CanGoBack)
                {
                    this.webKitBrowser1.GoHome();
                }
                debugOut("do webKitBrowser1.Navigate");
                webKitBrowser1.Navigate(url);
            }
        }

        //Start: DZHI
        public void processCommand(string a_command)
        {
            // Expects parts split on ':'. Part 1 must be "showmorecontract", part 2 selects the
            // sub-action, and part 3 is the product code. Any other shape is logged and ignored.
            debugOut("processCommand - {0}", a_command);

            ArrayList command = Utils.split(a_command, ':');

            // At least three parts are needed before the action and sub-action can be read.
            if (command.Count < 3)
            {
                debugOut("Invalid Command");
                return;
            }
            string action = (string)command[1];
            if (!action.Equals("showmorecontract"))
            {
                debugOut("Invalid Action command {0}", action);
                return;
            }

            // Only one sub-action is recognised. Any other value leaves the switch with nothing
            // done and nothing logged.
            string subAction = (string) command[2];

            switch (subAction)
            {
                case "veltevel":
                    {
                        // This sub-action also needs the product code in part 3.
                        if (command.Count < 4)
                        {
                            debugOut("Invalid sub-Action command {0}", subAction);
                            return;
                        }
                        //mts::showmore_offering_index_quote::{IOD_TYPE::XX}::{UNDERLYING}::{UNDERLYING_INFO}::code
                        string code = (string) command[3];

                        // Only the two codes below are handled; every other code is just logged.
                        switch (code)
                        {
                            case "01180":
                            case "01180SC":
                            {
                                string iod_type = null, underlying = null;
                                // Parts 4 and 5 are read together. With fewer than six parts, both
                                // stay null and a null underlying is passed on.
                                if (command.Count >= 6)
                                {
                                    iod_type = (string)command[4];
                                    underlying = (string)command[5];
                                }

                                string tmp = null;
                                DataTable dtb = null;
                                // Parts 6 and 7 are joined with ';'. For example, "a" and "b" give
                                // "a;b", and with only part 6 present tmp is "a". With fewer than
                                // seven parts, tmp stays null.
                                if (command.Count >= 7)
                                {
                                    tmp = (string)command[6];
                                }

                                if (command.Count >= 8)
                                {
                                    tmp = tmp + ";" + (string)command[7];
                                }

                                // The request arguments are fixed and do not depend on the
                                // command. The callback receives success, header and content and
                                // can run off the UI thread.
                                g.device.getPriceFeed().processPriceFeed(iod_type,
                                    DataFormatUtils.btsd2(TradePriceFeed.PriceFeedServerURL2, g.cacheAppSetting.AppID,
                                        "getPriceFeed", "HSI", "HSI", "1"),
                                    (a_success, a_header, a_content) =>
                                    {
                                        // A failed request ends the callback silently, and no
                                        // quote view is opened.
                                        if (!a_success)
                                            return;

                                        debugOut("getLastClosePrice 成功 -- {0} 开始执行", a_content);
                                        // The atsd2 result is only logged; the response that
                                        // follows is parsed from the raw content by atsj.
                                        var decodeString = DataFormatUtils.atsd2(a_content);
                                        debugOut("decodeString -- {0} 解码成功 ", decodeString);
                                        var a_response = DataFormatUtils.atsj(a_content);
                                        debugOut("获取内容 -- {0} 成功 ", a_response);

                                        // Any status other than "OK", a missing one included,
                                        // drops the reply.
                                        if ((string)a_response[lib.common.Fields.Status] != "OK")
                                            return;

                                        // dtb is declared outside the lambda, and the UI action
                                        // below reads it through the closure.
                                        dtb = DataFormatUtils.atoa1(MyUtil.Object2String(a_response["DATA"]));
                                        debugOut("getLastClosePrice -- 调用服务器 " + TradePriceFeed.PriceFeedServerURL2 + "  dtb={0} var= {1}", dtb.Rows.Count,
                                            dtb.Rows.Count > 0 ? dtb.Rows[0]["ASSET_VALUE"] : null);

                                        // An empty result opens nothing; otherwise only the first
                                        // row's ASSET_VALUE is used.
                                        if (dtb.Rows.Count > 0)
                                        {
                                            // The quote view is opened through InvokeX.invoke on
                                            // this control because the callback may run on a
                                            // worker thread.
                                            InvokeX.invoke(this,
                                                () =>
                                                {
                                                    g.mod.EBarControlCenter.showViewOfferingIndexQuote(
                                                        TradePriceFeed.MarketPlaceCode,
                                                        underlying,
                                                        dtb.Rows[0]["ASSET_VALUE"].ToString(), tmp);
                                                });
                                        }

                                    });
                                // Ends the code switch; the outer break below ends the sub-action
                                // case.
                                break;
                            }

                            default:
                            {
                                debugOut("Invalid sub-Action code");
                                break;
                            }
                        }
                        break;
                    }
            }
        }

        //End: DZHI



        private void webKitBrowser1_Click(object sender, EventArgs e)
        {
        }

        //function encrypt
        public string sEncrypt(String plainText, String passPhrase)
        {
            // Encrypts with Rijndael in CBC mode and PKCS7 padding, returning the result as
            // Base64. The key is the ASCII bytes of passPhrase, so it must be 16, 24 or 32
            // characters long or CreateEncryptor throws.
            RijndaelManaged symmetricKey = new RijndaelManaged();
            // CBC chains each block to the one before it, and the shared IV seeds the first block.
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.Padding = PaddingMode.PKCS7;
            // The passphrase bytes are used directly as the key, with no key-derivation step.
            ICryptoTransform encryptor = symmetricKey.CreateEncryptor(Encoding.ASCII.GetBytes(passPhrase), initVectorBytes);

            MemoryStream memoryStream  = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

            // Encoding.ASCII replaces any non-ASCII character with '?', so such text does not
            // survive a round trip.
            byte[] plainTextBytes = Encoding.ASCII.GetBytes(plainText);
            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);

            // close first and then convert to byte array
            cryptoStream.Close();
            // Closing the CryptoStream first writes the final padded block. Reading the
            // MemoryStream before that would lose up to one block of ciphertext.
            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();

            // Padding rounds up to whole 16-byte blocks. A 5-byte plaintext gives 16 bytes, which
            // Base64 turns into 24 characters.
            string cipherText = Convert.ToBase64String(cipherTextBytes);
            return cipherText;
        }
        
 

		/// <summary>
		/// No resources of its own to release; disposal is passed to the base view.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
	}

    /// <summary>
    /// Detail quote view that binds the quote tables to grids and turns user clicks into
    /// order-input actions. isExchangeSupported always returns true, so the exchange checks in its
    /// handlers never block anything.
    /// </summary>
    public class ViewPriceQuoteDetailVELTEVEL5 : ViewPriceQuoteDetail
    {
        public ViewPriceQuoteDetailVELTEVEL5()
            : base()
        {
        }

        public override void initializeUI()
        {
            InitializeComponent();
        }

        public class Setting
        {
        }

        #region Controls

  
        #endregion
 

        #region Controls Methods

        /// <summary>
        /// init runs before the base setup so that anything it prepares is in place when the base
        /// form initialises.
        /// </summary>
        public override void initializeUIForm()
        {
            this.init();

            base.initializeUIForm();

        }

        /// <summary>
        /// Accepts every exchange, so the guards in handlePDGridMouseDown and setPrice never return
        /// early.
        /// </summary>
        public override bool isExchangeSupported(string a_exchange)
        {
            return true;
        }

        private void init()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void clearScreen()
        {
            // no clear screen will cause some misunderstanding of quote provider and users ( RISK !!! )
            
        }


        /// <summary>
        /// Zero maps to white, positive values to green and negative values to red; for example,
        /// -0.5 gives red.
        /// </summary>
        private Color getColor(decimal a_num)
        {
            return (a_num == 0) ? Color.White : ((a_num > 0) ? Color.Green : Color.Red);
        }

        /// <summary>
        /// Always uses the "c" format of the base formatNumber overload.
        /// </summary>
        private string formatNumber(decimal a_num)
        {
            return this.formatNumber(a_num, "c");
        }


        /// <summary>
        /// Rebuilds the table from scratch. Columns are written by position 0–7, so the table needs
        /// at least eight columns. Column 0 holds "1" for a BUY entry and "2" for anything else.
        /// </summary>
        private void fillOrderDepth(IList a_values, DataTable a_table)
        {
            a_table.Clear();
            for (int i = 0; i < a_values.Count; i++)
            {
                OrderDepth s = (OrderDepth)a_values[i];

                DataRow dr = a_table.NewRow();
                dr[0] = s.getString("bs") == CustProperty.BUY ? "1" : "2";
                dr[1] = this.formatNumber(s.getDecimal(OrderDepth.VALUE));
                dr[2] = s.getString(OrderDepth.ACTIVITY);
                dr[3] = s.getString(OrderDepth.QUANTITY);
                dr[4] = s.getString(OrderDepth.AMOUNT);
                dr[5] = s.getString(OrderDepth.MARKET_MAKER);
                dr[6] = s.getString(OrderDepth.TURNOVER);
                dr[7] = s.getString(OrderDepth.BROKER);

                a_table.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Same prefix format as the price-feed view, with this class name in place of the other.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            string prefix = "[" + this.instanceID + "] " + Utils.timeNowStr("HH:mm:ss") + " " + this.GetType().Name + ".";
            debugOut2(prefix + a_msg, a_param);
        }

        /// <summary>
        /// Clears the table and adds one row per ticker, in list order, into positional columns
        /// 0–6; values other than price are copied as strings.
        /// </summary>
        private void fillTradeTicker(IList a_values, DataTable a_table)
        {
            // TRADE TICKERS
            a_table.Clear();

            // The foreach casts each item to TradeTicker, so any other element type throws.
            foreach (TradeTicker tmp in a_values)
            {
                DataRow dr = a_table.NewRow();

                dr[0] = tmp.getString(TradeTicker.PERIOD);
                dr[1] = this.formatNumber(tmp.getDecimal(TradeTicker.PRICE));
                dr[2] = tmp.getString(TradeTicker.TIME);
                dr[3] = tmp.getString(TradeTicker.QUANTITY);
                dr[4] = tmp.getString(TradeTicker.AMOUNT);
                dr[5] = tmp.getString(TradeTicker.CONNECTION);
                dr[6] = tmp.getString(TradeTicker.SIDE);

                a_table.Rows.Add(dr);
            }

        }

        /// <summary>
        /// Default hook that accepts every field and changes nothing; subclasses may override it.
        /// </summary>
        protected virtual bool handlePQField(DataRow a_summary_row, PQField a_key, string a_value)
        {
            return true;
            // do nothing..
        }

        protected virtual bool handlePQFieldList(DataRow a_summary_row, PQFieldList a_key, IList a_value)
        {
            return true;
            //do nothing..
        }

        protected virtual void gridPDBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        protected virtual void gridPDAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void formatODGridRow(Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        private void gridODBid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            this.formatODGridRow(e);
        }

        private void gridODAsk_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            this.formatODGridRow(e);
        }

        /// <summary>
        /// Incoming quotes are dropped once the view is disposed or disposing, so the base never
        /// updates controls that are gone.
        /// </summary>
        private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
        {
            if (this.isDisposed || this.Disposing)
                return;

            base.receiver_MessageReceived(sender, e);
        }

        /// <summary>
        /// Builds one row per price, in ascending price order, because SortedDictionary keeps its
        /// keys sorted. Entries without posid go in first, then entries with posid overwrite the
        /// same price. For example, 10.5 without posid, 10.5 with posid and 10.4 give the rows 10.4
        /// and then 10.5 with posid.
        /// </summary>
        private void fillPriceDepth(IList a_values, DataTable a_table)
        {
            // sort
            var dic = new SortedDictionary<decimal, PriceDepth>();
            for (int i = 0; i < a_values.Count; i++)
            {
                var pd = (PriceDepth)a_values[i];
                if (pd.posid == null)
                    dic[pd.price] = pd;
            }
            // This second pass lets positioned entries win over plain ones at the same price.
            for (int i = 0; i < a_values.Count; i++)
            {
                var pd = (PriceDepth)a_values[i];
                if (pd.posid != null)
                    dic[pd.price] = pd;
            }

            a_table.Clear();
            foreach(var p in dic)
            {
                PriceDepth s = p.Value;

                DataRow dr = a_table.NewRow();
                dr[ViewPriceQuoteDetail.PD_GRID_ORDER] = this.formatNumber(s.getDecimal(PriceDepth.ORDER));
                dr[ViewPriceQuoteDetail.PD_GRID_QTY] = this.formatNumber(s.getDecimal(PriceDepth.QUANTITY));
                dr[ViewPriceQuoteDetail.PD_GRID_PRICE] = this.formatNumber(s.getDecimal(PriceDepth.PRICE));
                a_table.Rows.Add(dr);
            }
            // sorting is true only while AcceptChanges commits the new rows.
            this.sorting = true;
            a_table.AcceptChanges();
            this.sorting = false;
        }


        /// <summary>
        /// gridPDAsk event handler
        /// </summary>
        /// <param name="a_bs"></param>
        /// <param name="a_grid"></param>
        /// <param name="e"></param>
        private void handlePDGridMouseDown(string a_bs, UIGrid a_grid, System.Windows.Forms.MouseEventArgs e)
        {
            // Acts only when the double-click rule is the urgent type; under the normal rule the
            // handler returns at once.
            var setting = AuxUtils.getOrderConfig();
            Debug.Assert(setting != null);
            int double_click_rule_type = (int)setting[obmeno.ui.control.TradingConfig.DblClickRuleTypeKey];
            Debug.Assert(double_click_rule_type == ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_URGENT
                    || double_click_rule_type == ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_NORMAL);
            if (double_click_rule_type != ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_URGENT)
                return;

            if (!this.isExchangeSupported(this.curExchange))
            {
                return;
            }

            // Cursor.Position is in screen coordinates, and HitTest needs grid-client coordinates,
            // so it is converted first.
            Point point = a_grid.PointToClient(Cursor.Position); // mouse current location

            UIGridEXSelectedItemCollection a_col = a_grid.SelectedItems;
            string order_type = QuotePropertyPriceFeed.ORDER_TYPE_LIMIT;
            double a_price = 0, a_qty = 0;

            // When the cursor is over grid content, the first selected GridEXSelectedItem fills
            // the order screen and posts SELECT_ITEM, and then the handler returns.
            if(a_grid.HitTest(point).Location != Janus.Windows.GridEX.GridEXLocation.None)
            {
                foreach (UIGridEXSelectedItem a_item in a_col)
                {
                    // Only items of exactly this type are read; subclasses and other item types
                    // are skipped.
                    if (!(a_item.GetType() == typeof(Janus.Windows.GridEX.GridEXSelectedItem)))
                        continue;
                    Janus.Windows.GridEX.GridEXSelectedItem a_node = (Janus.Windows.GridEX.GridEXSelectedItem)a_item;
                    a_price = (double)a_node.GetValue(ViewPriceQuoteDetail.PD_GRID_PRICE);
                    // The row index picks the auto-fill rule; row 4 is treated as the offer row.
                    a_qty = (double)this.getAutoFillQty(a_bs, a_node.RowIndex);

                    this.fillDataToOrderInputScreen(a_bs, this.curExchange, this.curProductCode,
                                                              order_type, (decimal)a_price, (decimal)a_qty);

                    this.setQtyAfterFill(a_qty);


                    // double click to trigger SELECT_ITEM_EVENT
                    this.connector.postOrderEvent(OrderEvent.SELECT_ITEM,
                        ((ViewControlCenter)(g.control)).DDE.encrypt(getThinDesktopTickSize("expired_code")),
                        ViewControlUtils.getBSDesc("exch_right"),
                        getThinDesktopTickSize("exchange_code"),
                        getThinDesktopTickSize("product_id"),
                        getThinDesktopTickSize("base_price"),
                        getThinDesktopTickSize("unitvalue"),
                        getThinDesktopTickSize("ask_paper"),
                        ViewControlUtils.getOrderTypeDesc("exch_right"),
                        "date",
                        getThinDesktopTickSize("description"),
                        getThinDesktopTickSize("multiplecode"),
                        getThinDesktopTickSize("TradeableUnit"),
                        ""

                    );

                    // Only the first qualifying selected item is used.
                    return;
                }
            }

            // Reached when the click is off the grid content or no item qualified. A single click
            // still posts SELECT_ITEM; a double click here posts nothing.
            if(e.Clicks == 1)
            { 
                // single click to trigger (a) Extra Info Subscription (b) Connection Subscription
                this.connector.postOrderEvent(OrderEvent.SELECT_ITEM,
                    ((ViewControlCenter)(g.control)).DDE.encrypt(getThinDesktopTickSize("expired_code")),
                    ViewControlUtils.getBSDesc("exch_right"),
                    getThinDesktopTickSize("exchange_code"),
                    getThinDesktopTickSize("product_id"),
                    getThinDesktopTickSize("base_price"),
                    getThinDesktopTickSize("unitvalue"),
                    getThinDesktopTickSize("ask_paper"),
                    ViewControlUtils.getOrderTypeDesc("exch_right"),
                    "date",
                    getThinDesktopTickSize("description"),
                    getThinDesktopTickSize("multiplecode"),
                    getThinDesktopTickSize("TradeableUnit"),
                    ""

                );
            }
        }

        private void menuFitToSmall_Click(object sender, System.EventArgs e)
        {
            this.FitToSmall();
        }

        private void menuFitToNormal_Click(object sender, System.EventArgs e)
        {
            this.FitToNormal();
        }



        #endregion


        private void ViewPriceQuoteDetailVELTEVEL5_Load(object sender, System.EventArgs e)
        {
        }



        private void txtBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lblBid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void txtAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lblAsk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Logs the values and hands them to the ActiveX order-input call together with this_ and
        /// callOrderInputScreen.
        /// </summary>
        protected virtual void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
        {
            debugOut2("fillDataToOrderInputScreen - {0} {1} {2} {3} {4}", a_exchange, a_order_type, a_product_code, a_price, a_qty);


            class_order_input_data.activeXCall_to_OrderInputScreen(
                                        this_, callOrderInputScreen,
                                        a_bs, a_exchange, a_product_code, a_order_type, a_price, a_qty
                                    );
        }

        /// <summary>
        /// Returns the quantity to pre-fill. Products of the configured product type use the
        /// sellable portfolio quantity. Otherwise the result is zero when auto-fill is off or when
        /// offer-only auto-fill meets a buy ("B"), and the product's AUTO_FILL value in all other
        /// cases.
        /// </summary>
        private decimal getAutoFillQty(string a_bs, int a_row_idx)
        {
            //--------------- Fill Qty ----------------------------------------------
            //1.Price Ladder / 2. Quote Board / 3.Basic System = 1 (qty) % product.auto_fill
            bool is_offer = a_row_idx == 4;

            // This branch ignores the MTS_AUTO_FILL and offer-only flags.
            if (this.productType != null && this.productType.Equals(g.mod.productTypeKey))
            {
                return getAutoFillQtyITF(a_bs, this.curExchange, this.curProductCode, is_offer);
            }

            if (g.mod.MTS_AUTO_FILL == false) return decimal.Zero;
            // When only offers are auto-filled, a buy gets zero; for example, a_bs "B" returns 0
            // and "S" goes on to the product value.
            if (g.mod.AUTO_FILL_OFFER_ONLY && a_bs == "B") return decimal.Zero;

            // Multiplying by 1 leaves AUTO_FILL unchanged, so the product value is returned as is.
            return 1 * ((decimal)product.getDecimal(ProductProperty.AUTO_FILL)); //'000's
            //---------------------------------------------------------------------
        }

        /// <summary>
        /// Side, exchange, code and offer flag are not used; the result depends only on the account
        /// and the product id.
        /// </summary>
        private decimal getAutoFillQtyITF(string a_bs, string a_exchange, string a_product_code, bool a_isOffer)
        {
            return getMaxSellPortfolioQty(account.cacc_id, product.getString(ProductProperty.PRODUCT_ID));
        }

        /// <summary>
        /// Asks initializeLoadMaxQty for the quantity, passing a filter fragment on product id and
        /// cheque account.
        /// </summary>
        public static decimal getMaxSellPortfolioQty(string a_cacc_id, string a_product_id)
        {
            // Placeholder {1} is the product and {0} the account, in line with the argument order.
            // A null value formats as an empty string, which gives product_id = ''.
            decimal max_sell_qty = initializeLoadMaxQty(
                string.Format(" and product_id = '{1}' and cheque_acc = '{0}'", escapeSqlLiteral(a_cacc_id), escapeSqlLiteral(a_product_id)));

            // Zero or negative quantities become zero; for example, -3 returns 0 and 12 returns
            // 12.
            return max_sell_qty > 0M ? max_sell_qty : decimal.Zero;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; AB'C becomes AB''C.
        /// Null is returned unchanged.
        /// </summary>
        private static string escapeSqlLiteral(string a_value)
        {
            return a_value == null ? null : a_value.Replace("'", "''");
        }


        /// <summary>
        /// Fills the order screen from the bid or ask textbox on a double click. It passes the same
        /// urgent-rule and exchange checks as the grid handler, and toasts when no product is
        /// selected.
        /// </summary>
        private void setPrice(string a_bs, System.Windows.Forms.MouseEventArgs e)
        {
            var setting = AuxUtils.getOrderConfig();
            Debug.Assert(setting != null);
            int double_click_rule_type = (int)setting[obmeno.ui.control.TradingConfig.DblClickRuleTypeKey];
            Debug.Assert(double_click_rule_type == ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_URGENT
                    || double_click_rule_type == ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_NORMAL);
            if (double_click_rule_type != ORDER_INPUT_DOUBLE_CLICK_RULE_TYPE_URGENT)
                return;

            if (!this.isExchangeSupported(this.curExchange))
            {
                return;
            }

            if (this.product == null)
            {
                g.ui.toast("Please select a product !");
                return;
            }
            // A single click is ignored here, unlike the grid handler, which still posts
            // SELECT_ITEM on one click.
            if(e.Clicks != 2)
            {
                return;
            }


            debugOut("setPrice");

            // Price comes from the textbox for a_bs and quantity from the product auto-fill.
            // Unlike the grid path, the side and order type come from a_bs and
            // controlCenter.orderType.
            this.fillDataToOrderInputScreen(a_bs, this.curExchange, this.curProductCode,
                (string)controlCenter.orderType, MyUtil.Object2Decimal(this.getTextboxValue(a_bs)),
                MyUtil.Object2Decimal(this.getProductAutoFill()));


            // double click to trigger SELECT_ITEM_EVENT
            this.connector.postOrderEvent(OrderEvent.SELECT_ITEM,
                ((ViewControlCenter)(g.control)).DDE.encrypt(getThinDesktopTickSize("expired_code")),
                ViewControlUtils.getBSDesc(a_bs),
                getThinDesktopTickSize("exchange_code"),
                getThinDesktopTickSize("product_id"),
                getThinDesktopTickSize("base_price"),
                getThinDesktopTickSize("unitvalue"),
                getThinDesktopTickSize("ask_paper"),
                ViewControlUtils.getOrderTypeDesc((string)controlCenter.orderType),
                "date",
                getThinDesktopTickSize("description"),
                getThinDesktopTickSize("multiplecode"),
                getThinDesktopTickSize("TradeableUnit"),
                ""
            );
        }

        private void ViewPriceQuoteDetailVELTEVEL5_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OrderInputShortcutKeys shortcut_keys
                = (OrderInputShortcutKeys)AuxUtils.getCustomKeysConfig()[TradingConfig.OrderShortcutKeyTypeKey];

            if (isShortCutKey((Keys)e.KeyChar, shortcut_keys))
            {
                e.Handled = true;
                // isShortCutKey always returns true, so every key press is marked handled and
                // passed on as its offset from '0'. For example, '3' gives 3 and 'a' gives 97 − 48
                // = 49.
                this.handleOrderShortcutKeys(((int)e.KeyChar) - ((int)'0'), this.productType, false);
            }
        }

        /// <summary>
        /// Only logs its inputs and accepts every key, whatever the shortcut configuration says.
        /// </summary>
        private bool isShortCutKey(Keys a_key, OrderInputShortcutKeys a_shortcut_keys)
        {
            debugOut("isShortCutKey: {0}, type {1}", a_key, a_shortcut_keys);
            return true;
        }

        private void ViewPriceQuoteDetailVELTEVEL5_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// The label first shows vcmContent. If getCurrentVcmContent returns rows for the product,
        /// the label is replaced by the first row's VCM_TITLE, the name VELTEVEL returns for
        /// VCM_TYPE, and VCM_TXT.
        /// </summary>
        private void handleVcmTrigger(string vcmContent, string productCode)
        {
            debugOut("handleVcmTrigger getCurrentVcmContent : {0} : {1}", "", productCode);       // Mantis::0001965
            var vcmDbtb = this.getCurrentVcmContent("", productCode);      // Mantis::0001965
            // ToString on vcmContent throws if it is null.
            lblVcmInfo.Text = vcmContent.ToString();

            // Vcm Data..
            if(!vcmDbtb.DefaultView.Count.Equals(0))
            {
                // VCM_TYPE is cast directly to int, so that column must hold a boxed int.
                NAME name = VELTEVEL((int)vcmDbtb.Rows[0]["VCM_TYPE"]);
                lblVcmInfo.Text = MyUtil.Object2String(vcmDbtb.Rows[0]["VCM_TITLE"])
                                    + ": " + name.ToString()
                                    + MyUtil.Object2String(vcmDbtb.Rows[0]["VCM_TXT"]);
            }
        }

        /// <summary>
        /// Loading latest Vcm Info.
        /// 
        /// Display Latest VCM information in vcm-label
        /// The logic as below:
        ///   (a) Get Current VCM.
        ///   (b) Set Timer by END_TIME if ((c)false)
        ///   (c) Yes - Yes - Return
        /// </summary>
        /// <param name="a_vcm_info"></param>
        /// <param name="productCode"></param>
        private void loadLatestVcmInfo(DataTable a_vcm_info, string productCode)
        {
            // Scans rows in order. An active row fills the label and the scan continues. The first
            // row whose window lies ahead clears the label, arms a fresh timer and ends the scan.
            // A row with no valid start time clears the label.
            for (int i = 0; i < a_vcm_info.Rows.Count; ++i)
            {
                debugOut("loadLatestVcmInfo :{0} | {1}", MyUtil.Object2String(a_vcm_info.Rows[i]["product_code"]), productCode);

                // Vcm Start Time
                DateTime vcm_start_time = MyUtil.Object2DateTime(a_vcm_info.Rows[i]["start_time"]);
                debugOut("vcm_start_time.IsValid() : " + vcm_start_time.IsValid());



                debugOut("Get VCM Info LOCALTIME :{0}-{1} | {2} |{3}| {4} | {5}"
                    , g.userID, productCode
                    , MyUtil.Object2DateTime(MyUtil.object2LocalTimeStr("BEGIN_TIME", a_vcm_info.Rows[i]))
                    , MyUtil.Object2DateTime(a_vcm_info.Rows[i]["BEGIN_TIME"])
                    , vcm_start_time, DateTime.Now);

                debugOut("Get VCM Info LOCALTIME :{0}-{1} | {2} |{3}| {4} | {5}"
                    , g.userID, productCode
                    , MyUtil.Object2DateTime(MyUtil.object2LocalTimeStr("END_TIME", a_vcm_info.Rows[i]))
                    , MyUtil.Object2DateTime(a_vcm_info.Rows[i]["END_TIME"])
                    , vcm_start_time, DateTime.Now);


                // The end time is read through its local-time text, while the start time is read
                // directly from start_time.
                DateTime vcm_end_time = MyUtil.Object2DateTime(MyUtil.object2LocalTimeStr("END_TIME", a_vcm_info.Rows[i]));
                DateTime now = DateTime.Now;

                debugOut("vcm_start_time.IsValid() : " + vcm_start_time.IsValid());
                // The sentinel check compares the culture-formatted text from DateTime.ToString,
                // so it only matches when the current culture formats a date exactly this way.
                if (vcm_start_time.IsValid() && !vcm_start_time.ToString().Equals("1900/1/1 0:00:00"))
                {
                    // Only the time of day is compared, so rows from other dates are treated as if
                    // they were today. For example, at 10:00 a row from 09:30 to 10:30 is active.
                    if ((vcm_start_time.TimeOfDay <= now.TimeOfDay && vcm_end_time.TimeOfDay >= now.TimeOfDay))
                    {
                        this.handleVcmTrigger(a_vcm_info.Rows[i]["vcm_content"].ToString(), productCode);
                        continue;
                    }
                    else    // For the future VCM handling..
                    {
                        // A window that starts later than now clears the label and drops the old
                        // timer before a new one is made below.
                        if (vcm_start_time.TimeOfDay > now.TimeOfDay)
                        {
                            debugOut("Get VCM Info [CLEAR]:{0}", a_vcm_info.Rows[i]["vcm_content"].ToString());
                            this.clearVcmInfo();

                            // Stopping and disposing the old timer stops it from firing alongside
                            // the new one.
                            if (vcm_timer != null)
                            {
                                // Clear('new' Turn VCM Off Before Add Trigger)
                                vcm_timer.Stop();
                                vcm_timer.Dispose();
                                vcm_timer = null;
                            }
                        }
                    }

                    // Setting Turn-Off timer.
                    if (vcm_end_time.TimeOfDay > now.TimeOfDay || vcm_start_time.TimeOfDay > now.TimeOfDay)
                    {
                        // A timer is armed only when the window lies ahead; active rows have
                        // already continued. The interval uses full dates, so with now at 10:00
                        // and end at 11:30 it is 5,400,000 ms. System.Timers.Timer rejects an
                        // interval of zero or less.
                        this.debugOut("Get TIMER SET :{0}", true);

                        // Setting And Start The Timer to turn off message.
                        // Format of the time-cycle, 1000 = 1-Second.
                        vcm_timer = new System.Timers.Timer((int)(vcm_end_time.Subtract(now).TotalMilliseconds));
                        // Using this form as the SynchronizingObject raises Elapsed on the UI
                        // thread, so the label can be updated there.
                        vcm_timer.SynchronizingObject = this;
                        // A newly built Timer starts disabled, so this branch always attaches the
                        // handler and starts it.
                        if(false == vcm_timer.Enabled)
                        {
                            vcm_timer.Elapsed += (sender, e) => clearVcmInfo(sender, e, productCode, vcm_start_time, vcm_end_time);
                            vcm_timer.Enabled = true;
                        }
                        // Only the first upcoming window gets a timer; later rows are left for the
                        // next reload.
                        break;
                    }
                }
                else
                {
                    // Rows with no valid start time blank the label.
                    this.clearVcmInfo();
                }
            }
        }

        public override void setProduct(string a_exchange, string a_product_code)
        {
            base.setProduct(a_exchange, a_product_code);
        }


        /// <summary>
        /// Clear up the VCM-Content after one hours from Start_time
        /// </summary>
        private void clearVcmInfo(object sender, System.Timers.ElapsedEventArgs e, string productCode, DateTime startDate, DateTime endDate)
        {
            // AutoReset is on by default, so the timer is stopped first to keep it from firing
            // again while this handler reloads.
            if (vcm_timer != null)
                vcm_timer.Stop();

            this.debugOut("Get clearVcmInfo SELECT *** FROM VCM START_TIME :{0}-{1}", startDate, endDate);
            // Looks for VCM rows for the product between the given start and end. An empty result
            // means nothing is pending, so the label is cleared and the handler stops.
            var vcmDbtb = this.getCurrentVcmContent(startDate, endDate, productCode);
            if (vcmDbtb != null)
            {
                if(vcmDbtb.DefaultView.Count.Equals(0))
                {
                    this.debugOut("Get 'new' VCM Info :{0}", vcmDbtb.DefaultView.Count);
                    this.clearVcmInfo();
                    if (vcm_timer != null)
                        vcm_timer.Stop();
                    return;
                }
            }
            else
            {
                // A null result clears the label, but unlike the empty case it still goes on to
                // reload below.
                this.debugOut("Get 'new' VCM Info :clearVcmInfo().");        // Mantis::0001965
                this.clearVcmInfo();
            }

            // Check the Control Setting By Turn.
            debugOut("loadLatestVcmInfo dd");       // Mantis::0001965
            // Rescans through loadLatestVcmInfo, which may arm the next timer; the stopped timer
            // is disposed there if a future window is found.
            this.loadLatestVcmInfo(this.getCurrentVcmContent("01:00:00", productCode), productCode);       // Mantis::0001965
        }

        /// <summary>
        /// This view has no extra settings to save, so it returns null.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        /// <summary>
        /// Incoming settings are ignored, matching getMiscSettings.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {
        }
    }

}
