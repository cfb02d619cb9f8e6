/*
 * Narrows the trade grid inherited from ViewTradeBook2 to a filtered trade journal. The base
 * constructor creates viewTrade, so this constructor can attach a key handler to it. initializeUI
 * first builds journalFilter from the AE and client-account values returned by OBMENOClientInfo,
 * and only then calls the base initializeUI. The base's virtual refreshBook call lands in the
 * override here, which hands that filter to the trading engine. Reversing that order would send a
 * null filter on the first load. The remaining members are mostly toolbar and grid event handlers.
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

using obmeno.ui.all_forms.res.strings;
using Janus.Windows.GridEX.EditControls;

using lib.ui.control;
using obmeno.ui.all_forms.res.icons;
using obmeno.ui.all_forms.res.texts;

using lib.util.headers;
using obmeno.common.login;
using obmeno.ui.bl;
using obmeno.order;
using obmeno.streaming;
using obmeno.info;
using lib.service;
namespace obmeno.ui
{
    /// <summary>
    /// Journal of trade orders (completed/purged order with excuted)
    /// No change to record
    /// To be shown with port of Excuted Buy and Sell
    /// Buy on Left, Sell On Right
    /// </summary>
    public partial class ViewTradeJournal2 : ViewTradeBook2
    {
        /// <summary>
        /// Null until initializeUI runs. A refreshBook call before then passes null to the engine,
        /// as the base view does.
        /// </summary>
        private TradeJournalFilter journalFilter;

        #region CONSTRUCTOR
        public ViewTradeJournal2()
        {
            // viewTrade already exists here because the base constructor ran InitializeComponent
            // before this body.
            viewTrade.FormKeyDown += viewTrade_FormKeyDown;
        }

        private void init()
        {
        }
        #endregion

        #region UI METHODS
        /// <summary>
        /// initialize UI
        /// @see UIObject#initialize()
        /// @see ScreenComponentMapping
        /// </summary>
        public override void initializeUI()
        {
            // A new filter is built on each call, so calling initializeUI again discards changes
            // made to the previous one.
            this.journalFilter = new TradeJournalFilter();
            // Both restrictions are read from OBMENOClientInfo at the moment the filter is built.
            this.journalFilter.setManagedAE(OBMENOClientInfo.getManagedAE());
            this.journalFilter.setManagedCacc(OBMENOClientInfo.getManagedCacc());
            // The base view loads the book, through refreshBook below, with this filter.
            base.initializeUI();
        }

        private void setSettingEffective()
        {
        }
        #endregion

        #region PRIVATE METHODS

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

        #region COMPONENT DESIGN

        private void InitializeComponent()
        {
        }
        #endregion

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbSetting_ActionPerformed(object sender, EventArgs e)
        {
        }

        #region ENCAPSULATION OF REFRESH
        /// <summary>
        /// Uses the same lookup as the base version but passes journalFilter. base.initializeUI
        /// reaches this method through the virtual call.
        /// </summary>
        protected override void refreshBook()
        {
            ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(OBMENOServiceNames.TradingEngine);
            this.viewTrade.dataTable = l_engine.getTradeJournalTrades(this.journalFilter);
        }
        #endregion ENCAPSULATION OF REFRESH

        #region ENCAPSULATION OF LOADING ORDERS TO BOOK/JOURNAL (likely to be deprecated, as filter is based on ROW state)
        /// <summary>
        /// add orders to book or journal depending on the order state
        /// </summary>
        /// <param name="a_row"></param>
        /// <returns></returns>
        protected override bool isJournalOrder(DataRow a_row)
        {
            // Matches the base behaviour: the row is not examined, and every row counts as
            // journal.
            return true; // ensure all are journal
        }
        #endregion ENCAPSULATION OF LOADING ORDERS TO BOOK/JOURNAL

        #region MISC SETTINGS
        public override void setMiscSettings(string a_setting)
        {
        }

        public override string getMiscSettings()
        {
            return null;
        }

        public override void LoadSettingsAfter()
        {
        }
        #endregion

        private void tbClientInfo_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void viewTrade_TradeReceived(object sender, ViewTrades2.TradeEventArgs e)
        {
        }

        private void viewTrade_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void viewTrade_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void viewTrade_ContextMenuFunctionClicked(object sender, ViewTrades2.ContextMenuFunctionEventArgs e)
        {
        }

        private void viewTrade_ContextMenuPopup(object sender, EventArgs e)
        {
        }

        private void viewTrade_TradeUpdated(object sender, ViewTrades2.TradeEventArgs e)
        {
        }

        /// <summary>
        /// Receives key presses raised by viewTrade; it is wired in the constructor rather than in
        /// InitializeComponent.
        /// </summary>
        private void viewTrade_FormKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tbCalcAvgPrice_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbDown_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbUp_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbExportExcel_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void viewTrade_TradeAcceptChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// up? down? then jump to concerned row
        /// </summary>
        private void ensureRowVisisble()
        {
        }

    }
}
