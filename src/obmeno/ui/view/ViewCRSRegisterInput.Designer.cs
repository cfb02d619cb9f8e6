using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno.ui.view
{
    /// <summary>
    /// The fields of the CRS register input box: entity type (and the active NFE subtype), the as-of date,
    /// the no-TIN reason with its reason B explanation, and the controlling person type group.
    /// </summary>
    public partial class ViewCRSRegisterInput
    {
        #region controls (created in initializeControls)
        private UIInputPanel pnlInput;
        private Label lbEntityType;
        private ComboBox cbEntityType;
        private Label lbAirSubType;
        private ComboBox cbAirSubType;
        private Label lbAsOf;
        private DateTimePicker dtAsOf;
        private Label lbNoTINReason;
        private ComboBox cbNoTINReason;
        private TextBox txtReasonBExplanations;
        private GroupBox gbControllingPersonType;
        #endregion

        private void initializeControls()
        {
            this.pnlInput = new UIInputPanel();
            this.lbEntityType = new Label();
            this.cbEntityType = new ComboBox();
            this.lbAirSubType = new Label();
            this.cbAirSubType = new ComboBox();
            this.lbAsOf = new Label();
            this.dtAsOf = new DateTimePicker();
            this.lbNoTINReason = new Label();
            this.cbNoTINReason = new ComboBox();
            this.txtReasonBExplanations = new TextBox();
            this.gbControllingPersonType = new GroupBox();
            this.pnlInput.Dock = DockStyle.Fill;
            this.lbEntityType.SetBounds(8, 10, 100, 20);
            this.lbEntityType.Text = "Entity Type:";
            this.cbEntityType.Name = "cbEntityType";
            this.cbEntityType.SetBounds(112, 8, 220, 21);
            this.cbEntityType.Click += new System.EventHandler(this.cbEntityType_Click);
            this.lbAirSubType.SetBounds(8, 36, 100, 20);
            this.lbAirSubType.Text = "Subtype:";
            this.lbAirSubType.Visible = false;
            this.cbAirSubType.Name = "cbAirSubType";
            this.cbAirSubType.SetBounds(112, 34, 220, 21);
            this.cbAirSubType.Visible = false;
            this.lbAsOf.SetBounds(8, 62, 100, 20);
            this.lbAsOf.Text = "As Of Date:";
            this.dtAsOf.Name = "dtAsOf";
            this.dtAsOf.SetBounds(112, 60, 140, 21);
            this.lbNoTINReason.SetBounds(8, 88, 100, 20);
            this.lbNoTINReason.Text = "No TIN Reason:";
            this.cbNoTINReason.Name = "cbNoTINReason";
            this.cbNoTINReason.SetBounds(112, 86, 300, 21);
            this.cbNoTINReason.Click += new System.EventHandler(this.cbNoTINReason_Click);
            this.txtReasonBExplanations.Name = "txtReasonBExplanations";
            this.txtReasonBExplanations.SetBounds(112, 112, 300, 40);
            this.txtReasonBExplanations.Multiline = true;
            this.txtReasonBExplanations.Visible = false;
            this.gbControllingPersonType.Text = "Controlling Person Type";
            this.gbControllingPersonType.SetBounds(8, 158, 404, 60);
            this.gbControllingPersonType.Visible = false;
            this.pnlInput.Controls.AddRange(new Control[] { this.lbEntityType, this.cbEntityType, this.lbAirSubType, this.cbAirSubType, this.lbAsOf, this.dtAsOf, this.lbNoTINReason, this.cbNoTINReason, this.txtReasonBExplanations, this.gbControllingPersonType });
            this.Controls.Add(this.pnlInput);
            this.pnlInput.SendToBack();
            this.ClientSize = new System.Drawing.Size(430, 260);
            this.ProtectKeyFields += new System.EventHandler(this.ViewCRSRegisterInput_ProtectKeyFields);
        }
    }
}
