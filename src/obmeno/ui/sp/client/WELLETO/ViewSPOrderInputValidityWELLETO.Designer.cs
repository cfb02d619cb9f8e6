namespace obmeno.ui.sp.client.WELLETO
{
    partial class ViewSPOrderInputValidityWELLETO
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExpiryDate = new lib.ui.control.UIDateTimePicker();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.txtValidity = new lib.ui.control.UIWinCombo();
            this.SuspendLayout();
            // 
            // txtExpiryDate
            // 
            this.txtExpiryDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpiryDate.Checked = false;
            this.txtExpiryDate.CustomFormat = "yyyy/MM/dd (HH:mm:ss)";
            this.txtExpiryDate.FirstMonthDay = new System.DateTime(((long)(0)));
            this.txtExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtExpiryDate.LastMonthDay = new System.DateTime(((long)(0)));
            this.txtExpiryDate.Location = new System.Drawing.Point(16, 45);
            this.txtExpiryDate.MaximumSize = new System.Drawing.Size(0, 28);
            this.txtExpiryDate.MinimumSize = new System.Drawing.Size(0, 28);
            this.txtExpiryDate.Name = "txtExpiryDate";
            this.txtExpiryDate.ShowCheckBox = true;
            this.txtExpiryDate.Size = new System.Drawing.Size(1520, 28);
            this.txtExpiryDate.TabIndex = 54;
            this.txtExpiryDate.Value = new System.DateTime(2006, 8, 12, 0, 0, 0, 0);
            this.txtExpiryDate.Visible = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(2, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(100, 23);
            this.uiLabel1.TabIndex = 62;
            this.uiLabel1.Text = "ORS_VAL";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtValidity
            // 
            this.txtValidity.Location = new System.Drawing.Point(16, 12);
            this.txtValidity.Name = "txtValidity";
            this.txtValidity.Size = new System.Drawing.Size(150, 22);
            this.txtValidity.TabIndex = 64;
            this.txtValidity.SelectedValueChanged += new System.EventHandler(this.txtValidity_SelectedValueChanged);
            // 
            // ViewSPOrderInputValidityWELLETO
            // 
            this.Controls.Add(this.txtValidity);
            this.Controls.Add(this.txtExpiryDate);
            this.Controls.Add(this.uiLabel1);
            this.MaximumSize = new System.Drawing.Size(0, 47);
            this.Name = "ViewSPOrderInputValidityWELLETO";
            this.Size = new System.Drawing.Size(762, 47);
            this.ResumeLayout(false);

        }

        #endregion

        private lib.ui.control.UIDateTimePicker txtExpiryDate;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UIWinCombo txtValidity;
    }
}
