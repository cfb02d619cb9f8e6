/*
 * Hosts a quantity-selection control and ties it to the order input screen. setMiscSettings parses
 * a comma-separated settings string into decimals and loads them into the control as its
 * selectable quantities. getMiscSettings rebuilds that string from the control's current list.
 * Picking a quantity puts it in the form title and pushes it to the order input screen.
 */
#region Using Directives

using System;
using System.Text;
using System.Windows.Forms;

using lib.ui.form;
using lib.util;

using mts.constant;
using obmeno.info;

#endregion
namespace obmeno.ui
{
    /// <summary>
    /// quantity selection view for order input
    /// </summary>
    public class ViewOrderInputQty36 : UIFunctionFormView, IViewOrderInputQty
    {
        /// <summary>
        /// Child control that owns the list of selectable quantities and raises QtySelected when
        /// the user picks one.
        /// </summary>
        private obmeno.control.ViewQtySelect36 viewQtySelect36;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// initialize new instance
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderInputQty36() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            // The base class does all UI setup; this view adds nothing.
            base.initializeUI();
        }

        /// <summary>
        /// Get/set miscellaneous settings from/to screen, each screen will define its 
        /// proprietory way of storing its parameters/settings.
        /// </summary>
        /// <param name="a_setting"></param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void setMiscSettings(string a_setting)
        {
            // The base class handles the setting first, then this view reads the same string as
            // its quantity list.
            base.setMiscSettings(a_setting);
            if (!Library.isEmpty(a_setting))
            {
                // For example, "100,500,1000" becomes the quantities 100, 500 and 1000, in that
                // order.
                string[] t_values = a_setting.Split(',');
                decimal[] t_values_decimal = new decimal[t_values.Length];

                for (int i = 0; i < t_values.Length; i++)
                {
                    t_values_decimal[i] = Library.toDecimal(t_values[i]);
                }

                // Only a non-empty setting reaches this call, so an empty string leaves the
                // control's current quantities unchanged.
                this.viewQtySelect36.setQty(t_values_decimal);
            }
        }

        /// <summary>
        /// Get/set miscellaneous settings from/to screen, each screen will define its 
        /// proprietory way of storing its parameters/settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string  getMiscSettings()
        {
            // Produces the format that setMiscSettings reads: each quantity as text, joined with
            // commas.
            StringBuilder t_sb = new StringBuilder();

            foreach (decimal t_value in this.viewQtySelect36.getQtys())
            {
                Library.joinString(t_sb, ",", t_value.ToString());
            }

            return t_sb.ToString();
        }

        /// <summary>
        /// Required for Designer support
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewQtySelect36 = new obmeno.control.ViewQtySelect36();
            this.SuspendLayout();
            // 
            // viewQtySelect36
            // 
            this.viewQtySelect36.Location = new System.Drawing.Point(3, 3);
            this.viewQtySelect36.Name = "viewQtySelect36";
            this.viewQtySelect36.Size = new System.Drawing.Size(469, 108);
            this.viewQtySelect36.TabIndex = 2;
            this.viewQtySelect36.Tag = "";
            this.viewQtySelect36.QtySelected += new System.EventHandler(this.viewQtySelect36_QtySelected);
            // 
            // ViewOrderInputQty36
            // 
            this.autoCreateToolBar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.viewQtySelect36);
            this.Name = "ViewOrderInputQty36";
            this.Size = new System.Drawing.Size(481, 119);
            this.Controls.SetChildIndex(this.viewQtySelect36, 0);
            this.ResumeLayout(false);

        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void viewQtySelect36_QtySelected(object sender, EventArgs e)
        {
            // Reads the quantity the control has just selected.
            decimal qty = this.viewQtySelect36.getQty();

            // The containing form's title shows the picked quantity in short form.
            this.FindForm().Text = Library.toShortFormString(qty);
            // Only the quantity is supplied to the order input screen; the null arguments and -1
            // leave the other order fields unset.
            MTSClientInfo.fillDataToOrderInputScreen(this,
                       this.formGroupCode, null, null,
                       null, null, null, -1, qty, null);
        }

        #region Implement IViewOrderInputQty member
        /// <summary>
        /// Get quantity
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public decimal getQty()
        {
            // Delegates to the child control, so this returns whatever quantity was last selected
            // there.
            return this.viewQtySelect36.getQty();
        }

        #endregion

    }
}
