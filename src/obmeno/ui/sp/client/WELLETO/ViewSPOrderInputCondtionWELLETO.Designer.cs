namespace obmeno.ui.sp.client.WELLETO
{
    partial class ViewSPOrderInputCondtionWELLETO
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
            this.txtCond = new lib.ui.control.UIWinCombo();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.SuspendLayout();
            // 
            // txtCond
            // 
            this.txtCond.Location = new System.Drawing.Point(104, 7);
            this.txtCond.Name = "txtCond";
            this.txtCond.Size = new System.Drawing.Size(110, 22);
            this.txtCond.TabIndex = 63;
            this.txtCond.SelectedValueChanged += new System.EventHandler(this.txtCond_SelectedValueChanged);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 9);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(73, 23);
            this.uiLabel1.TabIndex = 62;
            this.uiLabel1.Text = "ORS_COND";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ViewSPOrderInputCondtionWELLETO
            // 
            this.Controls.Add(this.txtCond);
            this.Controls.Add(this.uiLabel1);
            this.Name = "ViewSPOrderInputCondtionWELLETO";
            this.ResumeLayout(false);

        }

        #endregion


        private lib.ui.control.UILabel uiLabel1;
        private ViewSPOrderInputConditionNormalWELLETO viewNormal;
        private ViewSPOrderInputConditionBullBearWELLETO viewBullBear;
        public ViewSPOrderInputConditionEnhStopWELLETO viewEnhStop;
        private ViewSPOrderInputConditionOCOYXSHF viewOCO;
        private ViewSPOrderInputConditionTimeToSendWELLETO viewTimeToSend;
        internal lib.ui.control.UIWinCombo txtCond;
    }
}
