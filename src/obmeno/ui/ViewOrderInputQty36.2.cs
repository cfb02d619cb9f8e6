/*
 * Hosts a quantity selector in a fixed-size, manually placed form, forwarding settings and
 * quantity reads to it and hiding the form once it raises QtySelected.
 */
namespace obmeno.ui
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using lib.common;
    using lib.ui;
    using lib.ui.form;

    public partial class ViewOrderInputQty36 : UIFunctionFormView, IViewOrderInputQty
    {
        public ViewOrderInputQty36()
        {
            this.InitializeComponent();
        }

        public override void initializeUI()
        {
            // setMiscSettings, getMiscSettings and getQty all use this selector, so they depend on
            // it being created here first.
            this.viewQtySelect36 = new ViewQtySelect36();
            this.Controls.Add(this.viewQtySelect36);
            this.viewQtySelect36.QtySelected += new EventHandler(this.viewQtySelect36_QtySelected);
        }

        public override void setMiscSettings(string a_setting)
        {
            base.setMiscSettings(a_setting);
            // Settings go to both the base form and the selector, but getMiscSettings returns only
            // the selector's.
            this.viewQtySelect36.setMiscSettings(a_setting);
        }

        public override string getMiscSettings()
        {
            return this.viewQtySelect36.getMiscSettings();
        }

        public decimal getQty()
        {
            return this.viewQtySelect36.getQty();
        }

        private void InitializeComponent()
        {
            base.Size = new Size(250, 500);
            base.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(500, 200);
        }

        private void viewQtySelect36_QtySelected(object sender, EventArgs e)
        {
            this.hide();
        }
    }
}
