/*
 * Edit form for an individual account holder, opened from ViewCRSIndividualHolder. The constructor
 * runs InitializeComponent, then base.InitView, then subscribes to esmInput's BeforeOK and
 * ProtectKeyFields events. Outside the designer, InitializeComponent fills the entity type,
 * subtype and role lists from DataList under the keys TAXPAYER_TYPE, TAXPAYER_SUBTYPE and
 * IDB_ROLE_IRP, and wires the list clicks and the default-value button. No OK, cancel or add
 * button handlers are subscribed here. asciiString and Trim strip text for output, and the nested
 * EntityType and EntitySubType classes hold the string codes.
 */
using lib.client;
using lib.common;
using lib.core;
using lib.events;
using lib.resources;
using lib.services;
using lib.ui;
using lib.ui.appform;
using lib.ui.grid;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using obmeno.const_irp;
using obmeno.services;
using System;
using System.Design;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace obmeno.ui.view
{
    public partial class ViewCRSIndividualHolderInput : UIDetailDataRowInputView
    {
        /// <summary>
        /// Input form for an individual account holder.
        /// </summary>
        public ViewCRSIndividualHolderInput()
        {
            // Runs first so that the controls built by InitializeFields exist before
            // base.InitView.
            InitializeComponent();
            base.InitView();
            // These handlers are attached after InitView, so InitView must already have set up
            // esmInput before they are added.
            this.esmInput.BeforeOK += new EventHandler(this.ViewCRSIndividualHolderInput_BeforeOK);
            this.esmInput.ProtectKeyFields += new EventHandler(this.ViewCRSIndividualHolderInput_ProtectKeyFields);
        }

        /// <summary>
        /// Frees the container only when disposing is true and it exists; the base form is disposed
        /// either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeFields runs before anything else because the block below reads lbIDBRole,
        /// lbEntityType, lbEntitySubType and btn_get_default_value.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.InitializeFields();
            // 
            // ViewCRSIndividualHolderInput
            // 
            this.CurrentPanel = null;
            this.FormID = "";
            this.FormIndex = "";
            this.GridControl = null;
            this.HeaderPanel = null;
            this.HelpIndex = "full.html";
            this.Load += new EventHandler(this.ViewCRSIndividualHolderInput_Load);
            this.Name = "ViewCRSIndividualHolderInput";


            if (!DesignMode)
            {
                this.lbIDBRole.ValueMember = "CODE";
                this.lbIDBRole.DisplayMember = "DESCRIPTION";

                DataList.getInstance().setData(this.lbEntityType, "TAXPAYER_TYPE");
                DataList.getInstance().setData(this.lbEntitySubType, "TAXPAYER_SUBTYPE");
                DataList.getInstance().setData(this.lbIDBRole, "IDB_ROLE_IRP");


                this.btn_get_default_value.Click += this.btn_get_default_value_Click_1;
                this.lbEntityType.ListItemClick += lbEntityType_ListItemClick;
                this.lbEntitySubType.ListItemClick += lbEntitySubType_ListItemClick;
            }
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reached through esmInput's BeforeOK event, which the constructor subscribes.
        /// </summary>
        private void ViewCRSIndividualHolderInput_BeforeOK(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reached through esmInput's ProtectKeyFields event, which the constructor subscribes.
        /// </summary>
        private void ViewCRSIndividualHolderInput_ProtectKeyFields(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {

        }

        private void Prefill()
        {


        }

        /// <summary>
        /// Removes every character above U+007F. Example: "José" becomes "Jos".
        /// </summary>
        private string asciiString(string inputString)
        {
            // A run of accented characters goes in one match, so "Ñuñez" becomes "uez".
            string result = System.Text.RegularExpressions.Regex.Replace(inputString, @"[^\u0000-\u007F]+", "");
            return result;
        }

        /// <summary>
        /// Cleans text for report output. The regex removes non-ASCII characters and &amp;, &lt;
        /// and &gt;, so the ÷ and ’ replacements after it find nothing.
        /// </summary>
        private String Trim(string inputString)
        {
            // Example: "Tom & Jerry <Ltd>" becomes "Tom  Jerry Ltd", with both spaces around the
            // removed ampersand kept.
            string outputString = Regex.Replace(inputString, @"[^\u0000-\u007F]|[&<>]|&amp;|&lt;|&gt;", "");
            // Removes double quotes from the text.
            outputString = outputString.Replace("\"", "");
            outputString = outputString.Replace("÷", "/");
            outputString = outputString.Replace("’","'");
            return outputString;
        }

        private void ViewCRSIndividualHolderInput_Load(object sender, EventArgs e)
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

        /// <summary>
        /// Attached to btn_get_default_value's Click event, but only outside the designer.
        /// </summary>
        private void btn_get_default_value_Click_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Entity type codes, duplicated from ViewCRSEntityHolderInput. The two copies have to be
        /// kept in step by hand.
        /// </summary>
        public class EntityType
        {
            /// <summary>
            /// These are static readonly fields rather than const, so code in other assemblies
            /// reads the values at run time instead of copying them in at compile time.
            /// </summary>
            public static readonly string FI = "FI";
            public static readonly string ACTIVE_NFE = "ACTIVE_NFE";
            public static readonly string PASSIVE_NFE = "PASSIVE_NFE";
        }
        /// <summary>
        /// Subtype codes with the same values as the copy in ViewCRSEntityHolderInput.
        /// </summary>
        public class EntitySubType
        {
            public static readonly string FI_1 = "FI_1";
            public static readonly string FI_2 = "FI_2";
            public static readonly string ACTIVE_NFE_1 = "ACTIVE_NFE_1";
            public static readonly string ACTIVE_NFE_2 = "ACTIVE_NFE_2";
            public static readonly string ACTIVE_NFE_3 = "ACTIVE_NFE_3";
            public static readonly string ACTIVE_NFE_4 = "ACTIVE_NFE_4";
            public static readonly string PASSIVE_NFE_1 = "PASSIVE_NFE_1";
            public static readonly string PASSIVE_NFE_2 = "PASSIVE_NFE_2";

        }

    }
}
