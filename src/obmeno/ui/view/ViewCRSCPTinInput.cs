/*
 * Implements the input form for a single detail row. InitializeComponent creates the fields and
 * sets the form properties and help page. Outside design mode it also fills lbIDBRole from the
 * DataList entry "IDB_ROLE_IRP" and attaches the button and list handlers. The default-value
 * button routes to Prefill. asciiString and Trim are text helpers that remove characters outside
 * the 7-bit ASCII range.
 */
namespace obmeno.ui.view
{
    using lib.common;
    using lib.core;
    using lib.events;
    using lib.resources;
    using lib.ui;
    using lib.ui.appform;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using obmeno.services;
    using System;
    using System.Design;
    using System.Web;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using lib.services;
    using lib.ui.grid;
    using System.Resources;

    public partial class ViewCRSCPTinInput : UIDetailDataRowInputView {

        public ViewCRSCPTinInput()
        {
            InitializeComponent();
            base.InitView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once from the constructor, so each handler is attached once per instance. The
        /// data-list binding and all handler wiring are skipped whenever DesignMode is true.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.InitializeFields();
            //
            // ViewCRSCPTinInput
            // 
            this.CurrentPanel = null;
            this.FormID = "";
            this.FormIndex = "";
            this.GridControl = null;
            this.HeaderPanel = null;
            this.HelpIndex = "full.html";
            this.Load += new EventHandler(this.ViewCRSCPTinInput_Load);
            this.Name = "ViewCRSCPTinInput";


            if (!DesignMode)
            {
                this.lbIDBRole.ValueMember = "CODE";
                this.lbIDBRole.DisplayMember = "DESCRIPTION";
                DataList.getInstance().setData(this.lbIDBRole, "IDB_ROLE_IRP");

                this.btn_get_default_value.Click += btn_get_default_value_Click;
                this.btnOK.Click += btnOK_Click;
                this.btnCancel.Click += btnCancel_Click;
                this.btnAddCRS.Click += btnAddCRS_Click;
                this.lbIDBRole.ListItemClick += lbIDBRole_ListItemClick;
            }
            base.ResumeLayout(false);
        }


        private void ViewCRSCPTinInput_BeforeOK(object sender, EventArgs e)
        {

        }

        private void ViewCRSCPTinInput_ProtectKeyFields(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {

        }

        private void ViewCRSCPTinInput_Load(object sender, EventArgs e)
        {

        }

        private void cbNoTINReason_Click(object sender, EventArgs e)
        {

        }

        private void cbEntityType_Click(object sender, EventArgs e)
        {

        }

        private void btnAddCRS_Click(object sender, EventArgs e)
        {

        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void txtTIN_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btn_get_default_value_Click(object sender, EventArgs e)
        {
            Prefill();
        }

        private void Prefill()
        {

        }

        /// <summary>
        /// Removes every run of non-ASCII characters; for example "Café ü" becomes "Caf " with its
        /// trailing space. ASCII control characters are kept, and a null input makes Regex.Replace
        /// throw ArgumentNullException.
        /// </summary>
        private string asciiString(string inputString)
        {
            string result = System.Text.RegularExpressions.Regex.Replace(inputString, @"[^\u0000-\u007F]+", "");
            return result;
        }

        private String Trim(string inputString)
        {
            // Example: "A&B <x>" becomes "AB x". Entity forms such as "&amp;" are matched only
            // after a bare "&" has already been considered, and since the bare "&" alternative is
            // tried first, "&amp;" becomes "amp;".
            string outputString = Regex.Replace(inputString, @"[^\u0000-\u007F]|[&<>]|&amp;|&lt;|&gt;", "");
            // Straight double quotes are ASCII, so the regex leaves them in place; they are
            // stripped here so the result contains none.
            outputString = outputString.Replace("\"", "");
            outputString = outputString.Replace("÷", "/");
            outputString = outputString.Replace("’","'");
            return outputString;
        }
    }
}
