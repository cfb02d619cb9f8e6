/*
 * Builds a fixed-size popup view with order status fields and a row of order function buttons.
 * Each button's handler records its choice in _fncState, sets DialogResult.Cancel and closes the
 * hosting form. The caller therefore tells the choices apart by orderFunctionSelected, not by the
 * dialog result.
 */
using lib.ui.control;
using Popup = lib.ui.form.UIForm;
using System.Windows.Forms;

namespace obmeno.ui
{
    public partial class ViewOrderJournalFunctions : UIView
    {
        public enum OrderJournalFunctions
        {
            None,
            CancelOrder,
            UpdateOrder,
            EnqOrder,
            AckOrder,
            OrderAlloc
        }
        
        /// <summary>
        /// Each handler sets this before it tries to close, inside an empty catch, so the choice
        /// stands even if closing fails. Action buttons reach the popup through Tag, while Exit
        /// uses FindForm.
        /// </summary>
        private OrderJournalFunctions _fncState = OrderJournalFunctions.None;
        /// <summary>
        /// Read this after the popup closes. It stays None unless an action button was clicked,
        /// because Exit resets it to None.
        /// </summary>
        public OrderJournalFunctions orderFunctionSelected { get { return _fncState; } }

        public ViewOrderJournalFunctions()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// Widths and the Exit button's position here use the view's size at the time, which is
        /// before the last step sets 470 x 120.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new lib.ui.control.UIButton();
            this.btnCancelOrder = new lib.ui.control.UIButton();
            this.btnUpdateOrder = new lib.ui.control.UIButton();
            this.btnEnqOrder = new lib.ui.control.UIButton();
            this.btnAckOrder = new lib.ui.control.UIButton();
            this.btnOrderAlloc = new lib.ui.control.UIButton();
            this.panelButton = new System.Windows.Forms.Panel();

            //-- Work Area Layout --------------------------------------------------------
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.lblOrderState = new System.Windows.Forms.Label();

            this.txtOrderStatus = new System.Windows.Forms.TextBox()
            {
                Location = new System.Drawing.Point(130, 8),
                AutoSize = false,
                Width = (this.Width - 130),
                Height = 20,
                TabStop = false
            };
            this.txtOrderState = new System.Windows.Forms.TextBox()
            {
                Location = new System.Drawing.Point(130, 30),
                AutoSize = false,
                Width = (this.Width - 130),
                Height = 20,
                TabStop = false
            };
            this.lbl_OrderRefId = new System.Windows.Forms.Label()
            {
                Text = "OrderRefID :",
                BackColor = this.lblOrderState.BackColor,
                ForeColor = this.lblOrderState.ForeColor,
            };
            this.lbl_OrderRefId.Location = new System.Drawing.Point(30, 56);
            this.lbl_OrderRefId.Size = new System.Drawing.Size(50, 46);

            this.cmbOrderRefId = new System.Windows.Forms.ComboBox();
            this.cmbOrderRefId.Location = new System.Drawing.Point(130, 62);
            this.cmbOrderRefId.AutoSize = false;
            this.cmbOrderRefId.Width = (this.Width - 130) - 20;
            this.cmbOrderRefId.Height = 20;

            this.lbl_CancelRefNumber = new System.Windows.Forms.Label()
            {
                Text = "Cancel RefNumber :",
                BackColor = this.lblOrderState.BackColor,
                ForeColor = this.lblOrderState.ForeColor,
            };
            this.lbl_CancelRefNumber.Location = new System.Drawing.Point(30, 83);
            this.lbl_CancelRefNumber.Size = new System.Drawing.Size(90, 46);

            this.txtCancelRefNumber = new System.Windows.Forms.TextBox()
            {
                Location = new System.Drawing.Point(130, 90),
                AutoSize = false,
                Width = (this.Width - 130),
                Height = 20,
                TabStop = false,
                ReadOnly = false,
                BackColor = System.Drawing.Color.White,
            };
            this.txtCancelRefNumber.Text = "0";

            //-- Bottom Layout -----------------------------------------------------------
            
            this.panelButton.BackColor = System.Drawing.Color.Transparent;
            this.panelButton.Dock = DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, this.Size.Height - 28);
            this.panelButton.Size = new System.Drawing.Size(this.Size.Width, 28);
            this.panelButton.Controls.Add(this.btnExit);
            this.panelButton.Controls.Add(this.btnCancelOrder);
            this.panelButton.Controls.Add(this.btnUpdateOrder);
            this.panelButton.Controls.Add(this.btnEnqOrder);
            this.panelButton.Controls.Add(this.btnAckOrder);
            this.panelButton.Controls.Add(this.btnOrderAlloc);

            //-- Order Journal Functions Buttons -----------------------------------------
            
            this.btnCancelOrder.ThemedImage.Theme = "";
            this.btnCancelOrder.ThemedImage.NoThemeImage = null;
            this.btnCancelOrder.Text = lib.ui.control.LocaleTool.LoadString("txt_CancelOrder");
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.TabIndex = 1;
            this.btnCancelOrder.Size = new System.Drawing.Size(60, 26);
            this.btnCancelOrder.Location = new System.Drawing.Point(1, 1);
            this.btnCancelOrder.Click += delegate
            {
                this._fncState = OrderJournalFunctions.CancelOrder;
                try
                {
                    (this.Tag as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };
            this.btnUpdateOrder.ThemedImage.Theme = "";
            this.btnUpdateOrder.ThemedImage.NoThemeImage = null;
            this.btnUpdateOrder.Text = lib.ui.control.LocaleTool.LoadString("txt_UpdateOrder");
            this.btnUpdateOrder.Name = "btnUpdateOrder";
            this.btnUpdateOrder.TabIndex = 1;
            this.btnUpdateOrder.Size = new System.Drawing.Size(60, 26);
            this.btnUpdateOrder.Location = new System.Drawing.Point(62, 1);
            this.btnUpdateOrder.Click += delegate
            {
                this._fncState = OrderJournalFunctions.UpdateOrder;
                try
                {
                    (this.Tag as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };
            this.btnEnqOrder.ThemedImage.Theme = "";
            this.btnEnqOrder.ThemedImage.NoThemeImage = null;
            this.btnEnqOrder.Text = lib.ui.control.LocaleTool.LoadString("txt_EnqOrder");
            this.btnEnqOrder.Name = "btnEnqOrder";
            this.btnEnqOrder.TabIndex = 1;
            this.btnEnqOrder.Size = new System.Drawing.Size(60, 26);
            this.btnEnqOrder.Location = new System.Drawing.Point(123, 1);
            this.btnEnqOrder.Click += delegate
            {
                this._fncState = OrderJournalFunctions.EnqOrder;
                try
                {
                    (this.Tag as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };
            this.btnAckOrder.ThemedImage.Theme = "";
            this.btnAckOrder.ThemedImage.NoThemeImage = null;
            this.btnAckOrder.Text = lib.ui.control.LocaleTool.LoadString("txt_AckOrder");
            this.btnAckOrder.Name = "btnAckOrder";
            this.btnAckOrder.TabIndex = 1;
            this.btnAckOrder.Size = new System.Drawing.Size(60, 26);
            this.btnAckOrder.Location = new System.Drawing.Point(184, 1);
            this.btnAckOrder.Click += delegate
            {
                this._fncState = OrderJournalFunctions.AckOrder;
                
                try
                {
                    (this.Tag as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };
            this.btnOrderAlloc.ThemedImage.Theme = "";
            this.btnOrderAlloc.ThemedImage.NoThemeImage = null;
            this.btnOrderAlloc.Text = lib.ui.control.LocaleTool.LoadString("txt_OrderAlloc");
            this.btnOrderAlloc.Name = "btnOrderAlloc";
            this.btnOrderAlloc.TabIndex = 1;
            this.btnOrderAlloc.Size = new System.Drawing.Size(60, 26);
            this.btnOrderAlloc.Location = new System.Drawing.Point(245, 1);
            this.btnOrderAlloc.Click += delegate
            {
                this._fncState = OrderJournalFunctions.OrderAlloc;
                try
                {
                    (this.Tag as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };

            this.btnExit.ThemedImage.Theme = "";
            this.btnExit.ThemedImage.NoThemeImage = null;
            this.btnExit.Text = lib.ui.control.LocaleTool.LoadString("B_EXIT");
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 0;
            this.btnExit.Size = new System.Drawing.Size(60, 26);
            this.btnExit.Location = new System.Drawing.Point((this.Size.Width - 61), 1);
            this.btnExit.Click += delegate
            {
                this._fncState = OrderJournalFunctions.None;
                try
                {
                    (this.FindForm() as Popup).DialogResult = DialogResult.Cancel;
                    this.FindForm().Close();
                }
                catch { }
            };

            // -- Order Journal Controls ------------------------------------------------
            this.Controls.Add(this.lblOrderStatus);
            this.Controls.Add(this.lblOrderState);
            this.Controls.Add(this.lbl_OrderRefId);
            this.Controls.Add(this.lbl_CancelRefNumber);

            this.Controls.Add(this.cmbOrderRefId);
            this.Controls.Add(this.txtOrderStatus);
            this.Controls.Add(this.txtOrderState);
            this.Controls.Add(this.txtCancelRefNumber);

            this.Controls.Add(this.panelButton);
            this.Size = new System.Drawing.Size(470, 120);
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
        }
        private void btnCancelOrder_Click(object sender, System.EventArgs e)
        {
        }
        private void btnUpdateOrder_Click(object sender, System.EventArgs e)
        {
        }
        private void btnEnqOrder_Click(object sender, System.EventArgs e)
        {
        }
        private void btnAckOrder_Click(object sender, System.EventArgs e)
        {
        }
        private void btnOrderAlloc_Click(object sender, System.EventArgs e)
        {
        }
    }
}
