/*
 * Row-input form for CRS registration data. On Load it fills the entity-type and no-TIN-reason
 * combo boxes from dictionaries. Clicks on those combos then show or hide dependent controls: the
 * reason B explanation box, the controlling-person group, a sub-type combo and label, and a
 * starred, bold as-of-date label. BeforeOK runs the inherited validation. EntityType and
 * EntitySubType hold plain string codes, and cbEntityType_Click compares the selection against
 * some of them.
 */
using System;
using System.Windows.Forms;

using lib.ui.appform;
using lib.ui.funcview;
using lib.command;
using lib.events;
using lib.util;
using lib.message;
using lib.util.constant;
using mts.message;
using lib.ui;
using lib.ui.form;
using Janus.Windows.GridEX;

using lib.component.validator;

using mts.util;

using obmeno.ui.constant;

namespace obmeno.ui.view
{
    /// <summary>
    /// Summary description for ViewCRSRegisterInput.
    /// </summary>
    public partial class ViewCRSRegisterInput : UIDetailDataRowInputView
    {
        /// <summary>
        /// Codes compared directly with cbEntityType.SelectedValue in cbEntityType_Click.
        /// </summary>
        public class EntityType {
            public static string FI = "FI";
            public static string ACTIVE_NFE = "ACTIVE_NFE";
            public static string PASSIVE_NFE = "PASSIVE_NFE";
        }

        public class EntitySubType {

            public static string FI_1 = "FI_1";
            public static string FI_2 = "FI_2";
            public static string ACTIVE_NFE_1 = "ACTIVE_NFE_1";
            public static string ACTIVE_NFE_2 = "ACTIVE_NFE_2";
            public static string ACTIVE_NFE_3 = "ACTIVE_NFE_3";
            public static string ACTIVE_NFE_4 = "ACTIVE_NFE_4";
            public static string PASSIVE_NFE_1 = "PASSIVE_NFE_1";
            public static string PASSIVE_NFE_2 = "PASSIVE_NFE_2";
        }

        public ViewCRSRegisterInput()
            : base()
        {
            InitializeComponent();
            // The handler runs validateBeforeOK before the form accepts OK.
            this.BeforeOK += new EventHandler(ViewCRSRegisterInput_BeforeOK);
            this.Load += new EventHandler(ViewCRSRegisterInput_Load);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.initializeControls();
        }

        private void ViewCRSRegisterInput_BeforeOK(object sender, EventArgs e)
        {
            validateBeforeOK(sender, e);
        }
        /// <summary>
        /// Starts from the panel's current read-only fields through Union, adds the code, command
        /// and default-format fields, and then sets the result as the panel's read-only fields.
        /// </summary>
        private void ViewCRSRegisterInput_ProtectKeyFields(object sender, EventArgs e)
        {
            Set<string> keyFields = new Set<string>();
            keyFields.Union(this.pnlInput.InputReadOnlyFields);
            keyFields.Add(MtsDAOCBB.FIELD_CODE);
            keyFields.Add(MtsDAOCBB.FIELD_CMD);
            keyFields.Add(MtsDAOCBB.FIELD_DEFAULT_FORMAT);
            this.pnlInput.setInputReadOnlyFields(keyFields);
        }
        public override void initializeUI()
        {
            base.initializeUI();
        }

        private void ViewCRSRegisterInput_Load(object sender, EventArgs e)
        {
            // Filling the combos on Load means the dictionaries are read when the form first
            // loads, not when it is constructed.
            FormUtil.initCombardWithDict(cbEntityType, DictionaryUtil.getDictionaryNames(DictionaryConstant.CRS_ENTITY_TYPE), true, true);
            FormUtil.initCombardWithDict(cbNoTINReason, DictionaryUtil.getDictionaryNames(DictionaryConstant.CRS_NO_TIN_REASON), true, true);

        }
        private void cbNoTINReason_Click(object sender, EventArgs e)
        {
            // The explanation box shows only while the selected reason equals the dictionary value
            // for reason B. Any other selection, including no selection, hides it.
            if(object.Equals(cbNoTINReason.SelectedValue, DictionaryUtil.getDictionaryValue(DictionaryConstant.CRS_NO_TIN_REASON, CrsConstraints.NoTINReason.B))) {
                this.txtReasonBExplanations.Visible = true;
            } else {
                this.txtReasonBExplanations.Visible = false;
            }
        }

        private void cbEntityType_Click(object sender, EventArgs e)
        {
            
            // Passive NFE is matched through its dictionary value, while ACTIVE_NFE and FI below
            // are compared with the raw EntityType codes.
            if (object.Equals(cbEntityType.SelectedValue, DictionaryUtil.getDictionaryValue(DictionaryConstant.CRS_ENTITY_TYPE, CrsConstraints.EntityType.PASSIVE_NFE)))
            {
                this.gbControllingPersonType.Visible = true;
            }
            else
            {
                this.gbControllingPersonType.Visible = false;
               
            }
            // For ACTIVE_NFE, the sub-type label is aligned to the entity-type label's left edge
            // and the sub-type combo's top. The combo is then refilled from the active-NFE
            // dictionary on every click.
            if (object.Equals(cbEntityType.SelectedValue, EntityType.ACTIVE_NFE))
            {
                // Nothing is shown while the placeholder item is selected.
                if (FormUtil.CBB_PLEASE_SELECT != cbEntityType.SelectedItem)
                {
                    this.cbAirSubType.Visible = true;
                    this.lbAirSubType.SetBounds(this.lbEntityType.Left, this.cbAirSubType.Top, 100, 20);
                    this.lbAirSubType.Visible = true;
                    this.lbAirSubType.Text = "EntitySubType:";
                    FormUtil.initCombardWithDict(this.cbAirSubType, DictionaryUtil.getDictionaryNames(DictionaryConstant.CRS_Active_NFE), true);
                }
            }
            else
            {
                this.cbAirSubType.Visible = false;
                this.lbAirSubType.Visible = false;
            }
            // FI marks the as-of date as required with a leading asterisk and a bold font. Other
            // types restore the plain text and regular weight. A new Font is built on each click.
            if (object.Equals(cbEntityType.SelectedValue, EntityType.FI))
            {
                this.lbAsOf.Text = "*As Of Date:";
                this.lbAsOf.Font = new System.Drawing.Font(this.lbAsOf.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                this.lbAsOf.Text = "As Of Date:";
                this.lbAsOf.Font = new System.Drawing.Font(this.lbAsOf.Font, System.Drawing.FontStyle.Regular);
            }

        }
        private void btnAddCRS_Click(object sender, EventArgs e)
        {
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
