/*
 * Hosts a web statement page for a client account and turns commands from that page into prefilled
 * order input forms. The constructors record the form size, account and web mode. initializeUI
 * hooks the browser's status-text event, exposes this object to page script, calls the security
 * service, picks the account and opens a URL built from it. Each status-text change goes to
 * processCommand, which parses "TradingSystem" commands, may swap the side, fills the order input
 * screen and shows it. setProduct passes a product code into the page's changeSymbol script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using System.Windows.Forms;
using System.Drawing;

using lib.util;
using lib.connection;
using lib.component;
using lib.info;
using lib.service;
using lib.convert;
using lib.ui;

using obmeno.control;
using obmeno.info;

using System.Runtime.InteropServices;
using System.Web;

namespace obmeno.ui
{
    // According to the documentation, an attribute "ComVisible (true)"
    // must be assigned to it, so that cross script is allowed
    [ComVisible(true)]
    public class ViewWebStatement : lib.ui.appform.UIViewBrowser
    {
        private System.ComponentModel.IContainer components;
        private Size defaultFormSize;
        /// <summary>
        /// The account given to the constructor. initializeUI reads it into a local, so this field
        /// itself keeps its original value.
        /// </summary>
        private string client_acc_id;
        private string web_mode;

        private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();

        /// <summary>
        /// a_size must be "width,height", so "800,600" becomes an 800 by 600 form size. With no
        /// comma, indexing element 1 of the split throws.
        /// </summary>
        public ViewWebStatement(string a_size, string a_client_acc, string a_web_mode) {
            InitializeComponent();

            init(Library.toInt(a_size.Split(',')[0]), Library.toInt(a_size.Split(',')[1]));
            this.client_acc_id = a_client_acc;
            this.web_mode = a_web_mode;
        }

        /// <summary>
        /// Without a size argument the form defaults to 610 by 390.
        /// </summary>
        public ViewWebStatement(string a_client_acc, string a_web_mode) {
            InitializeComponent();

            init(610, 390);
            this.client_acc_id = a_client_acc;
            this.web_mode = a_web_mode;
        }

        /// <summary>
        /// Only the exact, case-sensitive string "VELTEVEL" returns true. Null or any other
        /// exchange returns false.
        /// </summary>
        public bool isExchangeSupported(string a_exchange) {
            return a_exchange == "VELTEVEL";
        }

        public override void initializeUI() {
            base.initializeUI();

            ((WebBrowser) browser).StatusTextChanged +=new EventHandler(browser_StatusTextChanged);

            // set object interface to itself, so that it can be accessed by project
            ((WebBrowser) browser).ObjectForScripting = this;

            ISecurityService securityService = (ISecurityService) ObjectRepository.getServerService(ServiceNames.SECURITY);
            
            // this login is to make sure the session is alive, otheriwse .NET
            // remoting received ISecuritySession passed from other form

            securityService.getUserRemarks();
            
            // A local copy, so the single-account override below leaves client_acc_id untouched.
            string client_acc = client_acc_id;

            DataTable aeWithSubCacc = MTSClientInfo.getManagedAE();
            DataTable manaedCacc = MTSClientInfo.getManagedCacc();

            // The constructor's account is replaced only when there are no managed AE rows and
            // exactly one managed account row. In that case the row's client_acc_id is used.
            if (aeWithSubCacc.Rows.Count == 0 && manaedCacc.Rows.Count == 1) {
                client_acc = manaedCacc.Rows[0]["client_acc_id"].ToString();
            }
            
            // With an empty account no navigation happens, so the browser shows nothing.
            if (!Library.isEmpty(client_acc)) {
                
                // The account travels only as an encrypted token. It is URL-encoded so that
                // reserved characters in it survive the query string. web_mode is appended as
                // given.
                string token = EncryptionHelper.Encrypt(client_acc);
                
                string url = MTSClientInfo.CurrentFeature.UrlWebstatementRequest
                    + "?site=" + AppInfo.CurrentSecuritySession.site_id 
                    + "&token=" + HttpUtility.UrlEncode(token)
                    + "&webmode=" + web_mode;
                        
                debugOut("on load url = " + url);
                base.gotoURL(url);

            }
        }

        /// <summary>
        /// Takes the configured web root URL and replaces its HostRemoting template placeholder
        /// with AppInfo.HostRemoting.
        /// </summary>
        protected string getBaseWebUrl() {

            MTSCommonClientSetting mtsClientSetting = MTSClientInfo.CurrentCommonClientSetting;
            string webRootUrl = mtsClientSetting.HostInfo.urlWeb;

            IDictionary templateDictionary = new Hashtable();
            templateDictionary["HostRemoting"] = AppInfo.HostRemoting;

            webRootUrl = TemplateConvertor.convertTemplate(webRootUrl, templateDictionary);
            
            return webRootUrl;

        }

        /// <summary>
        /// Applies the size recorded by init to the form that contains this view.
        /// </summary>
        public override void initializeUIForm() {
            base.FindForm().Size = defaultFormSize;
        }

        protected void init(int w, int h) {
            defaultFormSize = new Size(w, h);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();

            // 
            // ViewWebStatement
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ViewWebStatement";
            this.Size = new System.Drawing.Size(424, 200);
            this.Load += new System.EventHandler(this.ViewPriceFeed_Load);
            this.ResumeLayout(false);
        }
        #endregion





        private void debugOut(object a_msg, params object[] a_param) {
            Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// a_exchange is not passed on; only the product code goes to the page's changeSymbol
        /// function. Script errors are logged and not rethrown.
        /// </summary>
        public void setProduct(string a_exchange, string a_product_code) {
            try {
                base.callJavaScript("changeSymbol", a_product_code);
            } catch(Exception ex) {
                Library.errHandle(this, ex);
                debugOut("Cannot Change RTQuote Stock Code : " + ex.Message);
            }
        }

        private void ViewPriceFeed_Load(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Public, so the page can call this through window.external as well as through its status
        /// text. Text without the "TradingSystem" prefix is ignored.
        /// </summary>
        public void processCommand(string a_command) {
            string eventName = a_command;

            if (eventName != null) {
                if (eventName.StartsWith("TradingSystem")) {
                    try {
                        debugOut("status_text = " + eventName);

						// The wait cursor is always restored in the finally block, even when
						// parsing or form creation throws.
						Cursor.Current = Cursors.WaitCursor;
                        
                        string[] eventArgs = eventName.Split(':');
                        
                        // Only a command of exactly five colon-separated fields is acted on:
                        // prefix, side, exchange, product code and price. For example
                        // "TradingSystem:B:VELTEVEL:5:62.5" gives side B, exchange VELTEVEL, product 5 and
                        // price 62.5. Any other count is ignored without a message.
                        if (eventArgs.Length == 5) {
                            string side = eventArgs[1];

                            // === Apply auto swap here ====
                            if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
                                // When the PriceQuoteAutoFillSwapBS feature is on, the side from
                                // the page is swapped with MTSInfo.toggleBuySell before anything
                                // else uses it.
                                side = MTSInfo.toggleBuySell(side);
                            }
                            
                            string exchange = eventArgs[2];
                            string productCode = MTSInfo.formatProductCode(exchange, eventArgs[3]);
                            decimal price = Library.toDecimal(eventArgs[4]);
            
                            // A non-zero error code stops here, and no order form is opened.
                            int errorCode = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, side, null, exchange, productCode, price, -1, null, false);
                            
                            if (errorCode == 0) {
                                ViewOrderInput view = this.orderInputViewFactory.showOrderInputForm(exchange, false, side);
                                
                                // The account filled in is MTSClientInfo's default client account,
                                // not this view's client_acc_id.
                                view.setValue(side, exchange, productCode, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
                                // Refresh the form
                                Application.DoEvents();
                                // Focus is set after DoEvents has let the new form finish
                                // painting.
                                view.setFocus();
                            }
                        }
                    } catch (Exception ex) {
                        ClientLib.errHandle(this, ex);
                    } finally {
						Cursor.Current = Cursors.Default;
					}
                }
            }
        }

        private void browser_StatusTextChanged(object sender, EventArgs e) {
            // Every status change goes through processCommand, including ordinary browser status
            // messages, which the prefix check then drops.
            processCommand(((WebBrowser) browser).StatusText);		
        }
    }
}
