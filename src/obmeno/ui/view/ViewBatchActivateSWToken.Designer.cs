using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.view
{
    /// <summary>
    /// The controls of the batch software-token activation: the AE and account ranges with their search
    /// buttons over the accounts' grid, and under it the activation box, the account mask boxes, the
    /// create/update choice and the selection and batch buttons.
    /// </summary>
    public partial class ViewBatchActivateSWToken
    {
        #region controls (created in initializeControls)
        private FlowLayoutPanel panelFilter;
        private UITextBox txtFilterFrom;
        private UITextBox txtFilterTo;
        private UITextBox txtFilterCaccFrom;
        private UITextBox txtFilterCaccTo;
        private Button btSearchFromAE;
        private Button btSearchToAE;
        private Button btSearchFromCacc;
        private Button btSearchToCacc;
        private Button btnRefresh;
        private UIDboGrid gridClientAcc;
        private FlowLayoutPanel panelActivate;
        private CheckBox cbSWTokenActive;
        private CheckBox cbSWTokenAcct9Mask;
        private CheckBox cbSWTokenAcct10Mask;
        private CheckBox cbSWTokenAcct11Mask;
        private CheckBox cbSWTokenAcct12Mask;
        private RadioButton rbCreate;
        private RadioButton rbUpdate;
        private Button btSelectAll;
        private Button btDeselectAll;
        private Button btBatchActive;
        private Button btnClear;
        #endregion

        private void initializeControls()
        {
            this.panelFilter = new FlowLayoutPanel();
            this.txtFilterFrom = new UITextBox();
            this.txtFilterTo = new UITextBox();
            this.txtFilterCaccFrom = new UITextBox();
            this.txtFilterCaccTo = new UITextBox();
            this.btSearchFromAE = new Button();
            this.btSearchToAE = new Button();
            this.btSearchFromCacc = new Button();
            this.btSearchToCacc = new Button();
            this.btnRefresh = new Button();
            this.gridClientAcc = new UIDboGrid();
            this.panelActivate = new FlowLayoutPanel();
            this.cbSWTokenActive = new CheckBox();
            this.cbSWTokenAcct9Mask = new CheckBox();
            this.cbSWTokenAcct10Mask = new CheckBox();
            this.cbSWTokenAcct11Mask = new CheckBox();
            this.cbSWTokenAcct12Mask = new CheckBox();
            this.rbCreate = new RadioButton();
            this.rbUpdate = new RadioButton();
            this.btSelectAll = new Button();
            this.btDeselectAll = new Button();
            this.btBatchActive = new Button();
            this.btnClear = new Button();
            //
            // panelFilter
            //
            this.panelFilter.Dock = DockStyle.Top;
            this.panelFilter.AutoSize = true;
            this.panelFilter.Controls.AddRange(new Control[] {
                new Label() { Text = "AE", AutoSize = true }, this.txtFilterFrom, this.btSearchFromAE, this.txtFilterTo, this.btSearchToAE,
                new Label() { Text = "Account", AutoSize = true }, this.txtFilterCaccFrom, this.btSearchFromCacc, this.txtFilterCaccTo, this.btSearchToCacc,
                this.btnRefresh });
            this.btSearchFromAE.Text = "From";
            this.btSearchToAE.Text = "To";
            this.btSearchFromCacc.Text = "From";
            this.btSearchToCacc.Text = "To";
            this.btnRefresh.Text = "Refresh";
            this.btSearchFromAE.Click += new System.EventHandler(this.btSearchFromAE_Click);
            this.btSearchToAE.Click += new System.EventHandler(this.btSearchToAE_Click);
            this.btSearchFromCacc.Click += new System.EventHandler(this.btSearchFromCacc_Click);
            this.btSearchToCacc.Click += new System.EventHandler(this.btSearchToCacc_Click);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            //
            // gridClientAcc
            //
            this.gridClientAcc.Name = "gridClientAcc";
            this.gridClientAcc.Dock = DockStyle.Fill;
            //
            // panelActivate
            //
            this.panelActivate.Dock = DockStyle.Bottom;
            this.panelActivate.AutoSize = true;
            this.cbSWTokenActive.Text = "Activate SW-CR";
            this.cbSWTokenActive.AutoSize = true;
            this.cbSWTokenAcct9Mask.Text = "Mask 2-9";
            this.cbSWTokenAcct10Mask.Text = "Mask 2-10";
            this.cbSWTokenAcct11Mask.Text = "Mask 2-11";
            this.cbSWTokenAcct12Mask.Text = "Mask 2-12";
            this.rbCreate.Text = "Create";
            this.rbCreate.Checked = true;
            this.rbUpdate.Text = "Update";
            this.btSelectAll.Text = "Select All";
            this.btDeselectAll.Text = "Deselect All";
            this.btBatchActive.Text = "Batch Activate";
            this.btnClear.Text = "Clear";
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            this.btBatchActive.Click += new System.EventHandler(this.btBatchActive_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.panelActivate.Controls.AddRange(new Control[] {
                this.cbSWTokenActive, this.cbSWTokenAcct9Mask, this.cbSWTokenAcct10Mask, this.cbSWTokenAcct11Mask, this.cbSWTokenAcct12Mask,
                this.rbCreate, this.rbUpdate, this.btSelectAll, this.btDeselectAll, this.btBatchActive, this.btnClear });
            this.Controls.Add(this.gridClientAcc);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.panelActivate);
            this.gridClientAcc.BringToFront();
            //
            // the AE and account ranges are the view's filter fields
            //
            this.ep.Binder.HeaderPanel.get("filterFrom").control = this.txtFilterFrom;
            this.ep.Binder.HeaderPanel.get("filterTo").control = this.txtFilterTo;
            this.ep.Binder.HeaderPanel.get("filterCaccFrom").control = this.txtFilterCaccFrom;
            this.ep.Binder.HeaderPanel.get("filterCaccTo").control = this.txtFilterCaccTo;
        }
    }
}
