namespace obmeno.ui.sp
{
    partial class ViewSPOrderInputValidity
    {
        private System.ComponentModel.IContainer components = null;
        private lib.ui.control.UIGroupBox uiGroupBox1;
        private lib.ui.control.UIWinCombo txtValidity;
        private lib.ui.control.UIDateTimePicker dteGxd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.txtValidity = new lib.ui.control.UIWinCombo();
            this.dteGxd = new lib.ui.control.UIDateTimePicker();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.txtValidity);
            this.uiGroupBox1.Controls.Add(this.dteGxd);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Text = "Validity";
            this.uiGroupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.uiGroupBox1_Paint);
            // 
            // txtValidity
            // 
            this.txtValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtValidity.Location = new System.Drawing.Point(6, 18);
            this.txtValidity.lookupKey = "SP_ORDER_VALIDITY";
            this.txtValidity.Name = "txtValidity";
            this.txtValidity.Size = new System.Drawing.Size(146, 21);
            this.txtValidity.SelectedValueChanged += new System.EventHandler(this.txtValidity_SelectedValueChanged);
            // 
            // dteGxd
            // 
            this.dteGxd.Location = new System.Drawing.Point(6, 44);
            this.dteGxd.Name = "dteGxd";
            this.dteGxd.Size = new System.Drawing.Size(146, 21);
            this.dteGxd.Visible = false;
            // 
            // ViewSPOrderInputValidity
            // 
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "ViewSPOrderInputValidity";
            this.Size = new System.Drawing.Size(158, 73);
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
