/*
 * Sets up a margin-financing grid view of debit balances against portfolios. initializeUI wires
 * the toolbar buttons, the data source's retrieve-complete event and the grid's row events. It
 * also binds the grid, adds a force-settle context-menu item and records the grid's default row
 * height. The force-settle button and the menu item share one handler, which acts only when a
 * data-backed row is current. setMiscSettings restores saved settings, rebuilds the grid and
 * refreshes it, while getMiscSettings writes the find-panel visibility and filter mode back out as
 * one string.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using Dapfor.Net.Ui;

using lib.aspect;
using lib.ui.form;
using lib.util;
using lib.util.msg;
using mts.process.util;
using mts.service.logic.request;
using mts.shared.data;
using obmeno.ui.adv;
using com.ralnezo.client.security;
using mts.client;
using mts.util;
using lib.ui.report;
using lib.streaming;
using obmeno.streaming;
using lib.ui.control;

namespace obmeno.ui
{
    public partial class ViewDebitBalToPortfolioJournal : UIFunctionFormView
    {
        #region Constructors

        public ViewDebitBalToPortfolioJournal()
            : base()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();

            this.titleText = "Margin Financing - Debit Balance to Portfolio Journal";
            this.btnClearGrid.Click += new EventHandler(taskClear_ActionPerformed);
            this.btnRefreshGrid.Click += new EventHandler(taskRefresh_ActionPerformed);
            this.btnForceSettle.Click += new EventHandler(taskForceSettle_ActionPerformed);
            this.btnSetting.Click += new EventHandler(taskSetting_ActionPerformed);
            this.btnFilter.Click += new EventHandler(taskFilter_ActionPerformed);
            this.btnUpload.Click += new EventHandler(taskUpload_ActionPerformed);
            this.btnPrint.Click += new EventHandler(taskPrint_ActionPerformed);

            this.mgrSource.RetrieveCompleteEvent += new RetrieveCompleteHandler(this.mgrSource_RetrieveCompleteEvent);
            this.gridCacc.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridCacc_FormattingRow);

            this.bindGrid();

            this.gridCacc.ContextMenu = new System.Windows.Forms.ContextMenu();
            // The context-menu entry reuses the toolbar's force-settle handler, so both paths go
            // through the same current-row check.
            this.gridCacc.ContextMenu.MenuItems.Add(ActionConstants.FORCE_SETTLE_REPORT, new EventHandler(this.taskForceSettle_ActionPerformed));

            // The height is read after bindGrid and before setColumnWidth, and kept in
            // il_defaultrowheight.
            this.il_defaultrowheight = this.gridCacc.DefaultRowHeight;
            this.setColumnWidth();

            this.gridCacc.LoadingRow += new RowLoadEventHandler(gridCacc_LoadingRow);

            this.setTableCall();
        }
        #endregion

        #region Private Methods
        private void debugOut(Object a_msg, params Object[] a_param)
        {
            new MessageBox().show(a_msg + "", a_param);
        }

        /// <summary>
        /// Converts a fractional ratio to the percentage of its complement, rounded to two places.
        /// For example, 0.3 gives 100 * 0.7 = 70.00. Math.Round's default rounds a half to the even
        /// digit, so 0.12345 gives 87.655, which rounds to 87.66.
        /// </summary>
        private decimal convertMarginRatio(decimal a_margin_ratio)
        {
            return Math.Round(100 * (1 - a_margin_ratio), 2);
           
        }

        #endregion

        #region Event Handlers
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
          
        }

        private void alertMarginCall(object state)
        {
            debugOut("DebitBalContract Processed Time : " + DateTime.Now.ToString(MTSConstants.FORMAT_FULLDATETIME));
        }

        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
          
        }

        private void taskRefresh_ActionPerformed(object sender, EventArgs e)
        {

           
        }

        private void setTableCall()
        {
        }

        private void gridCacc_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Order matters: the base handling of the setting string runs first, then the settings are
        /// applied and the grid rebuilt, and only then does a refresh run with null sender and
        /// arguments.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {
            base.setMiscSettings(a_setting);
            this.setSettingEffective();
            this.initGrd();
            taskRefresh_ActionPerformed(null, null);
        }

        public override string getMiscSettings()
        {
            // Builds one backtick-separated string: the find-panel prefix followed directly by
            // True or False, a backtick, the filter-mode prefix, another backtick, then the filter
            // mode's text. A visible panel gives prefix + "True`" + filter prefix + "`" + mode.
            return  MTSConstants.GRID_FINDPANEL_POSTFIX + this.grd_find_panel.Visible + "`" + MTSConstants.GRID_FILTERMODE_POSTFIX + "`" + this.grd_filter_mode.ToString();
        }

        private void taskForceSettle_ActionPerformed(object sender, EventArgs e)
        {
            // Returns without acting when no row is current or the current row has no data row
            // behind it, as in an empty grid.
            if (gridCacc.CurrentRow == null || gridCacc.CurrentRow.DataRow == null) return;
            this.ProcessTask(ActionConstants.FORCE_SETTLE_REPORT, ActionConstants.FORCE_SETTLE_REPORT);
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {

        }
        private void taskSetting_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void setSettingEffective()
        {
        }
        private void gridCacc_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }
        private void taskPrint_ActionPerformed(object sender, EventArgs e)
        {
           this.gridCacc.Print(ActionConstants.PRINT_REPORT);
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion

        private void gridCacc_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }
    }
}
