namespace obmeno.ui
{
    partial class ViewOrderInputGlobal5
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobal5));
            this.panel1.SuspendLayout();
            this.label9.SuspendLayout();
            this.label1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            // 
            // txtProduct
            // 
            this.txtProduct.Font = ((System.Drawing.Font)(resources.GetObject("txtProduct.Font")));
            this.txtProduct.LookupValueChanging += new lib.ui.events.LookupValueChangingEventHandler(this.txtProduct_LookupValueChanging);
            // 
            // txtExchange
            // 
            this.txtExchange.ButtonWidth = 31;
            this.txtExchange.Font = ((System.Drawing.Font)(resources.GetObject("txtExchange.Font")));
            this.txtExchange.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // lblOrderType
            // 
            resources.ApplyResources(this.lblOrderType, "lblOrderType");
            // 
            // números
            // 
            resources.ApplyResources(this.nomBox, "números");
            this.nomBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nomBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nomBox.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // numericQty
            // 
            resources.ApplyResources(this.numeric_qty, "numericQty");
            this.numeric_qty.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numeric_qty.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ViewOrderInputGlobal5
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ViewOrderInputGlobal5";
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputGlobal1_FormKeyDown);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.label9.ResumeLayout(false);
            this.label9.PerformLayout();
            this.label1.ResumeLayout(false);
            this.label1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion     
    }
}
