/*
 * Hosts a ViewTrades2 grid that fills the form and loads it from the server-side trading engine.
 * initializeUI gives the grid a fresh TradeJournalFilter and then calls refreshBook. refreshBook
 * looks up the engine and assigns its trade journal trades to the grid's dataTable, passing no
 * filter. refreshBook and isJournalOrder are virtual, so a subclass such as ViewTradeJournal2 can
 * change what is loaded without touching initializeUI.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.util;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.client;
using lib.common;
using lib.streaming;

using obmeno.ui.all_forms.res.strings;
using Janus.Windows.GridEX.EditControls;

using lib.ui.control;
using obmeno.ui.all_forms.res.icons;
using obmeno.ui.all_forms.res.texts;

using lib.util.headers;
using obmeno.common.login;
using obmeno.ui.bl;
using System.Web.Script.Serialization;
using obmeno.order;
using obmeno.info;
using lib.service;

namespace obmeno.ui
{
    public partial class ViewTradeBook2 : UIFunctionFormView
    {
        #region CONSTRUCTOR
        public ViewTradeBook2()
        {
            // viewTrade is created here, before any subclass constructor body runs, so subclasses
            // can subscribe to its events in their own constructors.
            InitializeComponent();
        }

        private void init()
        {
        }

        #endregion

       
        #region ACCESSORS


        #endregion

        #region UI METHODS
        /// <summary>
        /// initialize UI
        /// @see UIObject#initialize()
        /// @see ScreenComponentMapping
        /// </summary>
        public override void initializeUI()
        {
            this.viewTrade.setFilter(new obmeno.streaming.TradeJournalFilter());
            // A virtual call, so an override runs here, after the view-level filter has been set.
            refreshBook();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Controls added to the form are disposed with it, so viewTrade needs no separate release
        /// in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewTrade = new ViewTrades2();
            this.viewTrade.Dock = DockStyle.Fill;
            this.Controls.Add(this.viewTrade);
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }
        #endregion PRIVATE METHODS

        #region broadcast interface callback
        private void handleDisconnected(BroadcastReceiverEventArgs e)
        {
        }

        private void viewTrade_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void viewTrade_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }


        private void viewTrade_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
        }
        #endregion broadcast interface callback

        #region ENCAPSULATION OF REFRESH
        protected virtual void refreshBook()
        {
            // The engine is fetched by service name on every refresh. The cast throws if the
            // registered service is not an ITradingEngine.
            ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(OBMENOServiceNames.TradingEngine);
            // null is passed as the engine filter. The view-level filter set in initializeUI is a
            // separate object.
            this.viewTrade.dataTable = l_engine.getTradeJournalTrades(null);
        }
        #endregion ENCAPSULATION OF REFRESH

        #region ENCAPSULATION OF LOADING ORDERS TO BOOK/JOURNAL (likely to be deprecated, as filter is based on ROW state)
        /// <summary>
        /// add orders to book or journal depending on the order state
        /// </summary>
        /// <param name="a_row"></param>
        /// <returns></returns>
        protected virtual bool isJournalOrder(DataRow a_row)
        {
            // a_row is not inspected, so every row counts as a journal order.
            return true; // ensure all are journal
        }
        #endregion ENCAPSULATION OF LOADING ORDERS TO BOOK/JOURNAL

        #region MISC SETTINGS
        public override void setMiscSettings(string a_setting)
        {
        }

        public override string getMiscSettings()
        {
            // Returns null, so this view produces no settings string.
            return null;
        }
        #endregion

        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void viewTrade_TradeReceived(object sender, ViewTrades2.TradeEventArgs e)
        {
        }
    }

   
}
