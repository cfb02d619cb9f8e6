/*
 * A form view for editing trading-limit records, where the toolbar state follows the dataset's
 * lifecycle. The Save button is off at first, turns on once a dataset opens and turns off again
 * after a save or a clear. On open, the edited row's name is filled from a localized message
 * chosen by its limit code. After a save, the server's trading-line cache and its default-limit
 * cache for the saved limit type are both dropped.
 */
using lib.ui.control;
using lib.ui.app.form;
using lib.ui.app;
using lib.ui.components;
using System.Windows.Forms;
using lib.ui.app.control.grid;
using lib.client.commandparser;
using Janus.Windows.GridEX;
using lib.common.excel;
using LibServer;
using lib.ui;
using obmeno.common;
using lib.common;
using lib.info;
using lib.tools;
using lib.service;
using lib.client.changeset;
using lib.exception;
using lib.info.password;
using obmeno.info;
using lib.ui.app.form.wizard;
using System.Web;
using Microsoft.Win32;
using mts.cache;
using Janus.Windows.UI.Dock;
using System.Data;
using lib.ui.other;
using obmeno.order;
using obmeno.cache;

namespace obmeno.ui
{
    public partial class ViewTradingLimit : lib.ui.appform.UIControlFormView
    {
        #region UI Components

        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UICheckBox uiCheckBox1;
        /// <summary>
        /// Holds the limit rows; the handlers read its limit_type, limit_code and name columns.
        /// </summary>
        private System.Data.DataTable tableLimit;
        private lib.ui.control.UITextBox uiTextBox1;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UINumericTextBox uiNumericTextBox1;
        private lib.ui.control.UINumericTextBox uiNumericTextBox2;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UINumericTextBox uiNumericTextBox3;
        private lib.ui.control.UILabel uiLabel7;
        private lib.ui.control.UILabel uiLabel8;
        private lib.ui.control.UINumericTextBox uiNumericTextBox4;
        private lib.ui.control.UILabel uiLabel9;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Hiding Delete and New leaves existing records editable but not removable or creatable
        /// here.
        /// </summary>
        public ViewTradingLimit()
        {
            InitializeComponent();

            tbDelete.visible = false;
            tbNew.visible = false;
            tbSave.enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once a save has finished, so the caches are dropped only after the new values are
        /// stored.
        /// </summary>
        private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            tbSave.enabled = false;
            IOrderFlowManager tradingLineService = (IOrderFlowManager)
                ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
            tradingLineService.removeTradingLineCache();

            ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
            // The limit type comes from the first row of tableLimit, not the current editing row,
            // so the table must hold at least one row here.
            cacheService.removeDefaultLimitCache(this.tableLimit.Rows[0]["limit_type"].ToString());
        }

        private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            DataRow dr = currentEditingRow(tableLimit);
            // The message key is "TradingLimit." followed by the limit code, so code A reads key
            // TradingLimit.A.
            dr["name"] = ClientInfo.msg("TradingLimit." + dr["limit_code"], new string[0]);

            tbSave.enabled = true;
        }

        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            tbSave.enabled = false;
        }
    }
}
