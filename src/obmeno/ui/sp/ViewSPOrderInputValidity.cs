/*
 * Edits the validity of an order through the txtValidity list and shows a date picker only when
 * the chosen validity is good-till-date. setFields selects the entry matching an existing order
 * row. setValidity writes the selection into an orders row. setDayOrderValidityOnly and resetValue
 * both return to the first entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.core;
using obmeno.order;
using obmeno.ui.core;
using obmeno.core;

namespace obmeno.ui.sp
{
    /// <summary>
    /// สำหรับ order เงื่อนไข validity
    /// </summary>
    public partial class ViewSPOrderInputValidity : UIView
    {
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.core.Logger.log(lib.core.Logger.DEBUG8, a_msg, a_param);
        }
        public ViewSPOrderInputValidity()
        {
            InitializeComponent();
        }
      
        public override void initializeUI()
        {
            base.initializeUI();
        }

        private void uiGroupBox1_Paint(object sender, PaintEventArgs e)
        {
            setGroupBoxBackgroundColor(sender, e); 
        }

        private void txtValidity_SelectedValueChanged(object sender, EventArgs e)
        {
            setValidityVisibility();
        }
        /// <summary>
        /// Locks the list on its first entry and refreshes the date picker directly instead of
        /// relying on the selection event.
        /// </summary>
        public void setDayOrderValidityOnly()
        {
            this.txtValidity.SelectedIndex = 0;
            this.txtValidity.Enabled = false;
            setValidityVisibility();
        }
        public void setFields(DataRow a_row)
        {
            if (a_row != null)
            {
                debugOut("OrderType = {0} , IsOrderSubTypeNull = {1}, IsOrderValidTypeNull = {2}",a_row.OrderType(), a_row.IsOrderSubTypeNull(),a_row.IsOrderValidTypeNull());
                if (a_row.IsOrderSubTypeNull() == false && a_row.IsOrderValidTypeNull() == false)
                {
                    // A list value joins the order type, sub type and valid type, so all three
                    // must match an entry. When the sub type or valid type is null, the selection
                    // stays as it was.
                    txtValidity.SelectedValue = a_row.OrderType() + a_row.OrderSubType() + a_row.OrderValidType();
                }
            }
        }
        public void setValidity(DSOrders.ordersRow a_row)
        {
            // Utilities.getValidity turns the selected list value into the validity code stored on
            // the row.
            a_row.ORDER_VALIDITY = Utilities.getValidity(txtValidity.SelectedValue);
        }
       

        public void resetValue()
        {
            // Unlike setDayOrderValidityOnly, this leaves the list enabled and the date picker as
            // it was.
            this.txtValidity.SelectedIndex = 0;
        }
        /// <summary>
        /// Characters 2–3 of the shown text hold the validity code; text shorter than 4 characters
        /// hides the date picker. The date picker is shown only for GoodTillDate.
        /// </summary>
        private void setValidityVisibility()
        {
            if (this.txtValidity.Text.Trim().Length >= 4 && this.txtValidity.Text.Trim().Substring(2, 2) == OrderValidity.GoodTillDate)
            {
                this.dteGxd.Visible = true;
            }
            else
            {
                this.dteGxd.Visible = false;
            }
        }
    }
}
