/*
 * Lets the user choose an order validity type and, for date validity, an expiry date. Choosing day
 * order hides the date picker and shrinks the panel to one row, and choosing date shows the picker
 * and roughly doubles the height. initializeUI binds the combo to the shared validity-type lookup.
 * setFields and setValidity load values from order rows, and resetValue restores the defaults.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using obmeno.common.enumeration;
using obmeno.order;
using lib.ui.control;
using lib.core;
using obmeno.common;

namespace obmeno.ui.sp.client.WELLETO
{
    public partial class ViewSPOrderInputValidityWELLETO : lib.ui.control.UIView
    {
        public ViewSPOrderInputValidityWELLETO()
        {
            InitializeComponent();
        }

        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
            
            // The three controls are tagged with their style names.
            taggingControl("lbl"               , uiLabel1       );
            taggingControl("txtComboUI"        , txtValidity    );
            taggingControl("txtDateTimePickerUI", txtExpiryDate );
        }

        public override void initializeUI()
        {
            base.initializeUI();

            // The validity list comes from the shared order-source lookup, and the first entry is
            // preselected.
            txtValidity.DataSource = BasicDataCenter.mapDataSource.lookup[BasicDataSource.order_source][TSTPORDER_FIELD.ORDER_SOURCE.ValidityType];
            txtValidity.SelectedIndex = 0;
            txtExpiryDate.DropDownAlign = LeftRightAlignment.Left;

            // The panel starts one row tall: with the picker's maximum height of 28, this is 28 +
            // 5 = 33 pixels.
            this.MaximumSize = new Size(0, txtExpiryDate.MaximumSize.Height + 5);
        }

        #region Debug
        private void debugOut(object a_msg, params object[] a_param)
        {
            if (a_param == null)
                Console.WriteLine("{0} ", a_msg);
            else
                Console.WriteLine("{0} {1}", a_msg, a_param);
        }
        #endregion

        /// <summary>
        /// Computed on the first paint from the width at that moment and reused afterwards, so a
        /// later resize does not change the drawn border.
        /// </summary>
        private Nullable<Rectangle> groupBoxPaintRectangle = null;

        private void uiGroupBox1_Paint(object sender, PaintEventArgs e)
        {
            if ( groupBoxPaintRectangle == null ) 
            {
                groupBoxPaintRectangle = new Rectangle(0, 0, this.Size.Width - 1, 50);
            }
            // The pen is disposed after each paint by the using block.
            using (Pen borderPen = new Pen(Color.FromArgb(0xFFCC99)))
            {
                e.Graphics.DrawRectangle(borderPen, groupBoxPaintRectangle.Value);
            }
        }

        private void txtValidity_SelectedValueChanged(object sender, EventArgs e)
        {
            // Day order: height 28 + 5 = 33. Date: 28 * 2 + 5 = 61. Size is set along with
            // MaximumSize so the panel actually grows or shrinks, and any other value leaves both
            // visibility and size unchanged.
            if (Convert.ToString(txtValidity.SelectedValue) == ((char)ORDER_VALIDITYTYPE.VAL_DAY_ORDER).ToString())
            {
                this.txtExpiryDate.Visible = false;
                this.MaximumSize = new Size(0, txtExpiryDate.MaximumSize.Height + 5);
                this.Size = new Size(this.Width, txtExpiryDate.MaximumSize.Height + 5);
            }
            else if (Convert.ToString(txtValidity.SelectedValue) == ((char)ORDER_VALIDITYTYPE.VAL_DATE).ToString())
            {
                this.txtExpiryDate.Visible = true;
                this.MaximumSize = new Size(0, txtExpiryDate.MaximumSize.Height * 2 + 5);
                this.Size = new Size(this.Width, txtExpiryDate.MaximumSize.Height * 2 + 5);
            }
        }

        /// <summary>
        /// Set the day order validity only and drop down validity list
        /// </summary>
        public void setDayOrderValidityOnly()
        {
            this.txtValidity.SelectedValue = ((char)ORDER_VALIDITYTYPE.VAL_DAY_ORDER).ToString();
            // The combo is disabled once day order is selected, so the user cannot choose another
            // validity type.
            this.DisableWinCombo(this.txtValidity);
        }

        public void setFields(DataRow a_row)
        {
            txtValidity.SelectedValue = LibUICommon.getFieldValue(a_row, FIXClient.FIXMSG_TAG.VALIDITY_TYPE);
            
            // Expiry is only touched when the row's table has that column; otherwise the picker
            // keeps its current value and check state.
            if (a_row.Table.Columns[FIXClient.FIXMSG_TAG.EXPIRY_DATE] != null)
            {
                if( ! a_row[FIXClient.FIXMSG_TAG.EXPIRY_DATE].Equals(DBNull.Value) )
                {
                    txtExpiryDate.Checked = true;
                    txtExpiryDate.Value = (DateTime)a_row[FIXClient.FIXMSG_TAG.EXPIRY_DATE];
                }
                else
                {
                    txtExpiryDate.Checked = false;
                }
            }
        }

        public void setValidity(obmeno.order.DSOrders.ordersRow a_row)
        {
            // A DBNull validity falls back to the first list entry.
            if (!a_row[FIXClient.FIXMSG_TAG.VALIDITY_TYPE].Equals(DBNull.Value))
                txtValidity.SelectedValue = a_row[FIXClient.FIXMSG_TAG.VALIDITY_TYPE] + "";
            else
                txtValidity.SelectedIndex = 0;

           // This method indexes the expiry column directly, so the row must carry it. A DBNull
           // expiry moves the picker to now but leaves its check state as it was.
           if (!a_row[FIXClient.FIXMSG_TAG.EXPIRY_DATE].Equals(DBNull.Value))
           {
               txtExpiryDate.Value = ((DateTime)a_row[FIXClient.FIXMSG_TAG.EXPIRY_DATE]);
               txtExpiryDate.Checked = true;
           }
           else
           {
               txtExpiryDate.Value = DateTime.Now;
           }
        }

        public void resetValue()
        {
            // Restores the first validity entry and an unchecked picker set to the current time.
            this.txtValidity.SelectedIndex = 0;
            this.txtExpiryDate.Value = DateTime.Now;
            this.txtExpiryDate.Checked = false;
        }

        private void uiGroupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
