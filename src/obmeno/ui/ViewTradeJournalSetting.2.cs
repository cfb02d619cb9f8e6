/*
 * A settings view for the trade journal, built on UIView, that takes and hands back its settings
 * as a DSTradeJournalSetting through setDataSet and getDataSet. The constructor lays out the
 * designer controls first. It then reads the application configuration and builds the grid only
 * when the "agent.or.base" flag is on. The dictionary of status check boxes is created last.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui.control;
using lib.hints;
using obmeno.order;
using lib.ui;

namespace obmeno.ui
{
    public class ViewTradeJournalSetting : lib.ui.control.UIView
    {
        private UICheckBox uiCheckBox2;
        private UICheckBox uiCheckBox3;
        private UIButton btnOK;
        private UIButton btnCancel;
        private UIGridColumnStyle uiGridColumnStyle1;
        private System.ComponentModel.IContainer components;

        private UITextBox txtSoundFile;
        private UIButton btnBrowse;
        private OpenFileDialog openFileDialog;
        private UILabel uiLabel3;
        private UICombo uiCombo2;
        private UILabel uiLabel4;
        private UICheckBox uiCheckBox1;
        private UICheckBox uiCheckBox4;
        private UITextBox txtInputChannel;
        private UILabel uiLabel14;
        private UIButton btnAddChannel;

        private obmeno.order.DSTradeJournalSetting dsJournalSetting;

        /// <summary>
        /// Keyed store of status check boxes. HybridDictionary keeps a small list and changes to a
        /// hash table as entries grow.
        /// </summary>
        private IDictionary statusCheckBoxes;

        public ViewTradeJournalSetting()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Only this one boolean key decides the grid setup. When it reads false,
            // initializeGridUI is skipped entirely.
            lib.core.Config appConfig = lib.core.App.Instance.Config;

            // Runs before statusCheckBoxes is assigned, so that field is still null for the whole
            // of initializeGridUI.
            if (appConfig.getBoolean("agent.or.base"))
                initializeGridUI();


            // Created empty here on every construction, whatever the configuration flag said.
            statusCheckBoxes = new HybridDictionary();
        }

        public override void initializeUI()
        {
        }

        private void init()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        public void setDataSet(obmeno.order.DSTradeJournalSetting a_setting)
        {
        }

        public obmeno.order.DSTradeJournalSetting getDataSet()
        {
            return null;
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
        }

        private void uiGroupBox1_Enter(object sender, System.EventArgs e)
        {

        }

        private void ViewTradeJournalSetting_Load(object sender, EventArgs e)
        {

        }

        private void btnAddChannel_Click(object sender, EventArgs e)
        {
        }

    }
}
