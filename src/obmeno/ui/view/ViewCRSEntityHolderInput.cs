/*
 * Implements the input form for an entity-holder detail row. Outside design mode,
 * InitializeComponent fills the entity type, entity subtype and IDB role lists from DataList
 * entries and attaches the OK, Cancel and list-click handlers. RefreshSubID rebuilds the subtype
 * choices from the selected entity type, using the nested EntityType and EntitySubType code
 * strings. asciiString and Trim strip non-ASCII and markup characters from text.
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
    public partial class ViewCRSEntityHolderInput : UIDetailDataRowInputView
    {
        public ViewCRSEntityHolderInput()
        {
            InitializeComponent();
            base.InitView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only lbIDBRole gets ValueMember "CODE" and DisplayMember "DESCRIPTION". The two entity
        /// lists are filled from "TAXPAYER_TYPE" and "TAXPAYER_SUBTYPE" without them.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.InitializeFields();
            //
            // ViewCRSEntityHolderInput
            // 
            this.CurrentPanel = null;
            this.FormID = "";
            this.FormIndex = "";
            this.GridControl = null;
            this.HeaderPanel = null;
            this.HelpIndex = "full.html";
            this.Load += new EventHandler(this.ViewCRSEntityHolderInput_Load);
            this.Name = "ViewCRSEntityHolderInput";

            if(!DesignMode){
                this.lbIDBRole.ValueMember = "CODE";
                this.lbIDBRole.DisplayMember = "DESCRIPTION";

                DataList.getInstance().setData(this.lbEntityType, "TAXPAYER_TYPE");
                DataList.getInstance().setData(this.lbEntitySubType, "TAXPAYER_SUBTYPE");
                DataList.getInstance().setData(this.lbIDBRole, "IDB_ROLE_OLR");


                this.btnOK.Click += btnOK_Click;
                this.btnCancel.Click += btnCancel_Click;
                this.lbEntityType.ListItemClick += lbEntityType_ListItemClick;
                this.lbEntitySubType.ListItemClick += lbEntitySubType_ListItemClick;
            }
            base.ResumeLayout(false);
        }

        private void ViewCRSEntityHolderInput_BeforeOK(object sender, EventArgs e)
        {

        }

        private void ViewCRSEntityHolderInput_ProtectKeyFields(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {

        }

        private void ViewCRSEntityHolderInput_Load(object sender, EventArgs e)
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

        private void cbEntityType_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void RefreshSubID()
        {
            esbEntitySubtype.Text = "";

            // A missing selection and a selected item with a null value both count as no type. In
            // either case the method returns after clearing the text, and the item list stays
            // unchanged.
            string entityType = (this.lbEntityType.SelectedItem == null || this.lbEntityType.SelectedItem.Value == null) ? null : this.lbEntityType.SelectedItem.Value.ToString();

            if (entityType == null)
            {
                return;
            }

            // The codes are strings, so == compares their contents. Each matching branch clears
            // the list before adding items, so repeated calls do not pile up entries; for example,
            // ACTIVE_NFE yields ACTIVE_NFE_1 to ACTIVE_NFE_4. A code that matches none of the
            // three branches leaves the previous items in place.
            if (entityType == EntityType.FI)
            {
                this.esbEntitySubtype.Items.Clear();
                this.esbEntitySubtype.Items.Add(EntitySubType.FI_1);
                this.esbEntitySubtype.Items.Add(EntitySubType.FI_2);
            }
            else if (entityType == EntityType.ACTIVE_NFE)
            {
                this.esbEntitySubtype.Items.Clear();
                this.esbEntitySubtype.Items.Add(EntitySubType.ACTIVE_NFE_1);
                this.esbEntitySubtype.Items.Add(EntitySubType.ACTIVE_NFE_2);
                this.esbEntitySubtype.Items.Add(EntitySubType.ACTIVE_NFE_3);
                this.esbEntitySubtype.Items.Add(EntitySubType.ACTIVE_NFE_4);
            }
            else if (entityType == EntityType.PASSIVE_NFE)
            {
                this.esbEntitySubtype.Items.Clear();
                this.esbEntitySubtype.Items.Add(EntitySubType.PASSIVE_NFE_1);
                this.esbEntitySubtype.Items.Add(EntitySubType.PASSIVE_NFE_2);
            }
        }

        private void cbEntitySubType_ValueChanged(object sender, EventArgs e)
        {

        }
        private void Prefill()
        {


        }

        /// <summary>
        /// Deletes runs of characters above U+007F; for example "Zürich 5" becomes "Zrich 5".
        /// </summary>
        private string asciiString(string inputString)
        {
            string result = System.Text.RegularExpressions.Regex.Replace(inputString, @"[^\u0000-\u007F]+", "");
            return result;
        }

        /// <summary>
        /// Removes each non-ASCII character and each &amp;, &lt; and &gt;, then straight double
        /// quotes. For example, x&lt;y &amp; "z" becomes "xy  z" with two spaces.
        /// </summary>
        private String Trim(string inputString)
        {
            string outputString = Regex.Replace(inputString, @"[^\u0000-\u007F]|[&<>]|&amp;|&lt;|&gt;", "");
            outputString = outputString.Replace("\"", "");
            outputString = outputString.Replace("÷", "/");
            outputString = outputString.Replace("’","'");
            return outputString;
        }

        private void btn_get_default_value_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Type codes compared with the selected lbEntityType value. Because they are static
        /// readonly rather than const, they cannot serve as switch case labels.
        /// </summary>
        public class EntityType {
            public static readonly string FI="FI";
            public static readonly string ACTIVE_NFE="ACTIVE_NFE";
            public static readonly string PASSIVE_NFE="PASSIVE_NFE";
        }
        /// <summary>
        /// Subtype codes offered by RefreshSubID: two for FI, four for ACTIVE_NFE and two for
        /// PASSIVE_NFE, each named after its type with a numeric suffix.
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
