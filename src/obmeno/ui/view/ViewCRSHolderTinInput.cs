/*
 * Edit form for one holder tax identification number row, opened from ViewCRSHolderTin. The
 * constructor builds the form and then calls base.InitView. InitializeComponent calls
 * InitializeFields to create the controls, clears the form ID, panel and grid settings, and, only
 * outside the designer, wires the default-value, OK, cancel and add buttons. The default-value
 * button goes through Prefill, while asciiString and Trim strip non-ASCII characters, with Trim
 * also dropping &, <, > and double quotes.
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

    public partial class ViewCRSHolderTinInput :UIDetailDataRowInputView{

        /// <summary>
        /// Input form for one holder tax identification number row.
        /// </summary>
        public ViewCRSHolderTinInput()
        {
            // InitializeFields, called inside this, must create the four buttons before their
            // Click events are subscribed.
            InitializeComponent();
            base.InitView();
        }

        /// <summary>
        /// Releases the components container when disposing is true and it exists; the base form is
        /// disposed in both cases.
        /// </summary>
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
        /// Only the Load handler is attached unconditionally; button handlers are attached only
        /// when DesignMode is false.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.InitializeFields();

            // 
            // ViewCRSHolderTinInput
            // 
            this.CurrentPanel = null;
            this.FormID = "";
            this.FormIndex = "";
            this.GridControl = null;
            this.HeaderPanel = null;
            this.HelpIndex = "full.html";
            this.Load += new EventHandler(this.ViewCRSHolderTinInput_Load);
            this.Name = "ViewCRSHolderTinInput";


            if (!DesignMode)
            {
                this.btn_get_default_value.Click += btn_get_default_value_Click;
                this.btnOK.Click += btnOK_Click;
                this.btnCancel.Click += btnCancel_Click;
                this.btnAddCRS.Click += btnAddCRS_Click;
            }
            base.ResumeLayout(false);
        }


        private void ViewCRSHolderTinInput_BeforeOK(object sender, EventArgs e)
        {

        }

        private void ViewCRSHolderTinInput_ProtectKeyFields(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {

        }

        private void ViewCRSHolderTinInput_Load(object sender, EventArgs e)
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

        /// <summary>
        /// The default-value button fills the form through Prefill.
        /// </summary>
        private void btn_get_default_value_Click(object sender, EventArgs e)
        {
            Prefill();
        }

        private void Prefill()
        {

        }

        /// <summary>
        /// Removes every character above U+007F. Example: "Zoë" becomes "Zo". Empty input returns
        /// empty.
        /// </summary>
        private string asciiString(string inputString)
        {
            // The + quantifier removes a whole run of non-ASCII characters in one match, so
            // "Grüße" becomes "Gre" with the same result as removing them one at a time.
            string result = System.Text.RegularExpressions.Regex.Replace(inputString, @"[^\u0000-\u007F]+", "");
            return result;
        }

        /// <summary>
        /// Cleans text for report output. The regex removes non-ASCII characters and &amp;, &lt;
        /// and &gt;, so the ÷ and ’ replacements after it find nothing.
        /// </summary>
        private String Trim(string inputString)
        {
            // Alternatives are tried left to right at each position, so at an ampersand the
            // single-character class wins and an entity is never matched whole; "&lt;" becomes
            // "lt;".
            string outputString = Regex.Replace(inputString, @"[^\u0000-\u007F]|[&<>]|&amp;|&lt;|&gt;", "");
            // Removes double quotes, so "A \"B\"" becomes "A B".
            outputString = outputString.Replace("\"", "");
            outputString = outputString.Replace("÷", "/");
            outputString = outputString.Replace("’","'");
            return outputString;
        }
    }
}
