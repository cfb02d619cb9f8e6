namespace obmeno.ui {
    using System;
    using Janus.Windows.GridEX;
    using Janus.Windows.UI.CommandBars;
    using lib.client;
    using lib.common;
    using lib.ui;
    using lib.ui.control;
    using lib.ui.data;
    using lib.ui.form;
    using lib.ui.constant;
    using lib.ui.util;
    using obmeno.ui.all_forms.res.strings;
    using lib.util;
    using lib.data;
    using obmeno.ui.status;
    using System.Windows.Forms;

    /// <summary>
    /// View Total Negative Cash Balance
    /// </summary>
    public partial class ViewTotalNegativeCashBalance : UIFunctionFormView {

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewTotalNegativeCashBalance() {
            InitializeComponent();
        }

        /// <summary>
        /// initialize UI
        /// @see UIObject#initialize()
        /// @see ScreenComponentMapping
        /// </summary>
        public override void initializeUI() {
        }

        #region Codes for google Protobuffer
        /// <summary>
        /// Timer
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e) {
            // Start is the last step of the tick handler, so the timer is enabled again when the
            // handler returns and the next refresh stays scheduled.
            refreshTimer.Start();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // This is null when the designer created no container, so it is checked before
                // disposing.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer refreshTimer;
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
        }
        #endregion Codes for google Protobuffer
    }
}
