/*
 * A COM-visible price feed view that stores five empty feed slots on start and on every KIPO timer
 * event. For a user holding FUNC_REALTIME_PRICE in QUARITIX2VC, it also shows prices through a web
 * browser. OpenUrlByBrowser writes a loading page to the cache folder, directs the embedded or
 * Chromium feedback browser according to App.BrowserMode, subscribes price topics when no TSCI
 * iframe URL is set, and hooks main-window move events. Dispose empties and broadcasts the feed
 * and removes the market listeners before freeing components.
 */
using lib.common;
using lib.util;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace obmeno.ui
{
    [ComVisible(true)]
    public partial class ViewPriceFeedTSCIByBrowser : ViewPriceFeed
    {
        public ViewPriceFeedTSCIByBrowser()
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            handler.debugOut(AppConfig.getInt("App.Debug", 5), "ViewPriceFeedTSCIByBrowser", a_msg, a_param);
        }

        public override void initializeUI()
        {
            // The base setup runs first. Storage is then cleared and slots 0 to 4 are stored empty
            // before a single broadcast, so listeners start from blank prices.
            base.initializeUI();
            clearPriceFeedStorage();
            for (int lp = 0; lp < 5; lp++)
            {
                storeEmptyPriceFeed(lp);
            }
            broadcastPriceFeed();

            // Each KIPO timer event repeats the same clear, fill and broadcast sequence.
            handlerMKT.addKIPOTimerListener(
                    delegate
                    {
                        clearPriceFeedStorage();
                        for (int lp = 0; lp < 5; lp++)
                        {
                            storeEmptyPriceFeed(lp);
                        }
                        broadcastPriceFeed();
                    });
            // The browser is opened only when the user holds FUNC_REALTIME_PRICE and the
            // application name is QUARITIX2VC. Otherwise the view keeps only the empty feeds. pnlMCPM
            // is hidden in every case.
            bool l_enabled = IOPermissionHandler.checkPermission("FUNC_REALTIME_PRICE");
            if (l_enabled)
            {
                if (lib.common.ApplicationHandler.getAppName().Equals("QUARITIX2VC")) { OpenUrlByBrowser(); }
            }
            pnlMCPM.Visible = false;
        }

        /// <summary>
        /// Any exception during setup is caught and shown through ConfirmBox, so it does not escape
        /// initializeUI.
        /// </summary>
        private void OpenUrlByBrowser()
        {
            try
            {
                Debug.WriteLine("initializeUI");

                string loadingHtml = AppConfig.get("App.LoadingHtml");
                if (!String.IsNullOrWhiteSpace(loadingHtml))
                {
                    // The cache folder is created when missing. FileMode.Create overwrites any
                    // existing index.html.
                    string l_writeDir = lib.common.ApplicationHandler.getAppWorkingDirectory() + "\\cache\\";
                    if (!Directory.Exists(l_writeDir)) Directory.CreateDirectory(l_writeDir);
                    string l_writeFileName = l_writeDir + @"index.html";
                    Stream l_ReadStream; Stream l_WriteStream;
                    l_ReadStream = lib.util.TemplateHandler.getTemplateStream(loadingHtml);
                    l_WriteStream = new FileStream(l_writeFileName, FileMode.Create, FileAccess.ReadWrite);
                    l_ReadStream.CopyTo(l_WriteStream);
                    l_ReadStream.Close();
                    l_WriteStream.Close();
                }

                panelBrowser.Visible = false;

                // The URL comes from PriceFeed.DefaultPriceFeedUrl after locale conversion and
                // keyword replacement.
                string modifyUrl = lib.util.TemplateHandler.replaceKeywords(Globalization.string2Locale(AppConfig.get("PriceFeed.DefaultPriceFeedUrl")));
                Debug.WriteLine("Price Feed URL: [" + modifyUrl + "]");

                priceFeedBrowser = panelBrowser;

                panelBrowser.PictureBox.Visible = true;
                panelBrowser.DataGridView.Visible = false;

                // Mode 1 opens the cached index.html in the embedded browser and hands the real
                // URL to the document-completed listener. Mode 2 sends the Chromium browser
                // straight to the URL. Any other mode opens no browser.
                if (AppConfig.getInt("App.BrowserMode", 0) == 1)
                {
                    Globals.feedbackWebBrowser.addDocumentCompletedEventListener(TSCI_DocumentCompleted, modifyUrl);
                    Globals.feedbackWebBrowser.setIsWebBrowserContextMenuEnabled(false);
                    Globals.feedbackWebBrowser.scriptErrorsSuppressed(true);
                    // Makes this view the object that page script can call.
                    Globals.feedbackWebBrowser.ObjectForScripting = this;
                    Globals.feedbackWebBrowser.navigate(lib.common.ApplicationHandler.getAppWorkingDirectory() + "\\cache\\" + "index.html");
                }
                else if (AppConfig.getInt("App.BrowserMode", 0) == 2)
                {
                    Globals.feedbackChromiumWebBrowser.addDocumentCompletedEventListener(TSCI_DocumentCompleted, modifyUrl);
                    Globals.feedbackChromiumWebBrowser.setIsWebBrowserContextMenuEnabled(false);
                    Globals.feedbackChromiumWebBrowser.scriptErrorsSuppressed(true);
                    Globals.feedbackChromiumWebBrowser.setChummiumUrl(modifyUrl);
                    Globals.feedbackChromiumWebBrowser.navigate(modifyUrl);
                }

                {
                    // Broadcasts the five empty slots again after navigation has started.
                    for (int lp1 = 0; lp1 < 5; lp1++)
                    {
                        storeEmptyPriceFeed(lp1);
                    }
                    broadcastPriceFeed();
                }


                String l_url = AppConfig.get("PriceFeed.TSCIIframeUrl");
                // A null or blank TSCIIframeUrl subscribes to the App.Product topic and queries
                // three market and currency pairs.
                if (l_url == null || l_url.Trim().Equals(""))
                {
                    subscribePriceTopic(AppConfig.get("App.Product"));
                    publishQuery("BCM", "HKD", false);
                    publishQuery("TSCI", "GBP", false);
                    publishQuery("USAI", "CAD", false);
                }

                // Window move messages of the main window are routed to this view's handlers.
                Globals.DefaultMainWindow.addWinEventListener(WM_MOVING_Delegage);
                Globals.DefaultMainWindow.addWinEventListener(WM_MOVE_Delegage);

                DefaultControlPaint.drawControlImage(pnlHeader, 10);
            }
            catch (Exception ex)
            {
                ConfirmBox.show(ex);
            }
        }

        private void CloseForm()
        {
            Form l_form = this.FindForm();
            if (l_form != null) l_form.Close();
        }

        protected void ViewPriceFeedTSCIByBrowser_Paint(object sender, PaintEventArgs e)
        {

            // Drawing is skipped while the header has zero width.
            if (pnlHeader.Width > 0) DefaultControlPaint.drawControlImage(pnlHeader);

        }

        /// <summary>
        /// Feed storage is emptied and broadcast, and all five market listeners are removed, on
        /// both disposing paths. Components are freed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            clearPriceFeedStorage();
            broadcastPriceFeed();
            handler.removeTSCIListener();
            handler.removeUSAIListener();
            handler.removeBCMListener();
            handler.removeHKATSListener();
            handler.removeDealingDeskTopListener();

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code_Region_Do_Not_Modifiy_Using_Design_Tools
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Location = new System.Drawing.Point(10, 10);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(200, 200);
            this.panelHeader.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(44, 6);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(40, 13);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "             ";
            // 
            // ViewPriceFeedTSCIByBrowser
            // 
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.panelHeader);
            this.Name = "ViewPriceFeedTSCIByBrowser";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPriceFeedTSCIByBrowser_Paint);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
