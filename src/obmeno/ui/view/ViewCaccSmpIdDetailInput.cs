using System.Drawing;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui.view
{
    /// <summary>
    /// Row editor of a client account identifier: the account and its SMP id (columns client_acc_id and
    /// smp_id of the row); the account of a row on file stays as it is.
    /// </summary>
    public class ViewCaccSmpIdDetailInput : UIDetailDataRowInputView
    {
        private TableLayoutPanel panelFields;
        internal UITextBox txtCaccId;
        internal UITextBox txtSmpId;

        public ViewCaccSmpIdDetailInput()
            : base()
        {
            InitializeComponent();
            this.DataRowChanged += new System.EventHandler(this.ViewCaccSmpIdDetailInput_ProtectKeyFields);
        }

        private void InitializeComponent()
        {
            this.panelFields = new TableLayoutPanel();
            this.txtCaccId = new UITextBox();
            this.txtSmpId = new UITextBox();
            this.SuspendLayout();
            //
            // panelFields
            //
            this.panelFields.ColumnCount = 2;
            this.panelFields.AutoSize = true;
            this.panelFields.Dock = DockStyle.Top;
            this.panelFields.Controls.Add(new Label() { Text = "Client Account", AutoSize = true });
            this.panelFields.Controls.Add(this.txtCaccId);
            this.panelFields.Controls.Add(new Label() { Text = "SMP ID", AutoSize = true });
            this.panelFields.Controls.Add(this.txtSmpId);
            this.txtCaccId.Name = "txtCaccId";
            this.txtSmpId.Name = "txtSmpId";
            this.txtSmpId.Width = 200;
            //
            // ViewCaccSmpIdDetailInput
            //
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this.panelFields);
            this.Name = "ViewCaccSmpIdDetailInput";
            this.ResumeLayout(false);
            this.dataRowHandler.bind("client_acc_id", this.txtCaccId);
            this.dataRowHandler.bind("smp_id", this.txtSmpId);
        }

        private void ViewCaccSmpIdDetailInput_ProtectKeyFields(object sender, System.EventArgs e)
        {
            this.txtCaccId.ReadOnly = !isNewMode();
        }
    }
}
