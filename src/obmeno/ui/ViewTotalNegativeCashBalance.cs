/*
 * Shows the accounts whose cash balance is negative, with a label that totals them per currency,
 * and reloads every ten seconds. initializeUI loads once and then starts the timer. Each tick
 * stops the timer, reloads through refreshBalance and restarts it, so each wait is counted from
 * the end of a reload. refreshBalance queries the current database engine, filters and sorts in
 * memory, then rebinds the grid and rewrites the label.
 */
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
    using System.Data;
    using lib.info;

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
            // Loading before the timer starts fills the grid at once instead of after the first
            // 10-second interval.
            refreshBalance();
            refreshTimer.Start();
        }

        /// <summary>
        /// Lists the accounts whose cash balance is below zero and totals them by currency.
        /// </summary>
        private void refreshBalance() {
            DataTable l_cash = ClientInfo.CurrentDBEngine.retrieveTable("ViewTotalNegativeCashBalance.GetCash", new ParameterRow());
            // Keeps only rows with cash_bal below zero, sorted by currency and then by balance
            // ascending, so the most negative balance of each currency comes first. ToTable copies
            // the result into a standalone table used by both the grid and Compute.
            DataTable l_negative = new DataView(l_cash, "cash_bal < 0", "ccy, cash_bal", DataViewRowState.CurrentRows).ToTable();
            string l_total = "";
            // Distinct currencies are taken from the sorted table, so they appear in ccy order.
            // With no negative rows the loop never runs and the label reads only "Total: ".
            foreach (DataRow l_row in new DataView(l_negative).ToTable(true, "ccy").Rows) {
                // For HKD -20 and USD -100 and -50.5, this builds "HKD -20.00   USD -150.50", with
                // three spaces only between entries. The decimal cast requires cash_bal to be a
                // decimal column.
                l_total += (l_total.Length == 0 ? "" : "   ") + l_row["ccy"] + " " + ((decimal)l_negative.Compute("SUM(cash_bal)", "ccy = '" + l_row["ccy"] + "'")).ToString("#,##0.00");
            }
            gridCash.DataSource = l_negative;
            lblTotal.Text = "Total: " + l_total;
        }

        #region Codes for google Protobuffer
        /// <summary>
        /// Timer
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e) {
            refreshTimer.Stop();
            refreshBalance();
            refreshTimer.Start();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer refreshTimer;
        private UIGrid gridCash;
        private UILabel lblTotal;
        /// <summary>
        /// The grid is added before the label, so WinForms docks the bottom label first and the
        /// filled grid takes only the space above it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.gridCash = new UIGrid();
            this.lblTotal = new UILabel();
            this.refreshTimer.Interval = 10000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            this.gridCash.Name = "gridCash";
            this.gridCash.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] {
                new UIGridColumnStyle { key = "client_acc_id", headerText = "=ClientAcc" },
                new UIGridColumnStyle { key = "ccy", headerText = "=Ccy" },
                new UIGridColumnStyle { key = "cash_bal", headerText = "=ViewTotalNegativeCashBalance.CashBal" }});
            this.gridCash.Dock = DockStyle.Fill;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Dock = DockStyle.Bottom;
            this.lblTotal.Height = 24;
            this.Controls.Add(this.gridCash);
            this.Controls.Add(this.lblTotal);
            this.Size = new System.Drawing.Size(500, 300);
        }
        #endregion Codes for google Protobuffer
    }
}
