/*
 * Lets the user pick an order condition from a combo box (txtCond) and shows the one matching
 * condition sub-panel, resizing this panel to that sub-panel's maximum size. The host calls
 * initializeUI to build the lookup tables and initialize the sub-panels, then setupOrderCondition
 * with an exchange code to fill the combo with that market's choices. A new combo selection,
 * setFields and setCondition all hide every sub-panel and then call setScreen, which records
 * OrderCondition and reveals exactly one. Screen references, row data and AO changes are passed on
 * to the sub-panels that take them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using obmeno.common.enumeration;
using obmeno.order;
using lib.ui.control;
using lib.core;
using obmeno.common;

namespace obmeno.ui.sp.client.WELLETO
{
    public partial class ViewSPOrderInputCondtionWELLETO : lib.ui.control.UIView
    {
        /// <summary>
        /// Key/value table built in initializeUI; setupOrderCondition gives the combo a copy of it
        /// for exchanges that match none of the market checks.
        /// </summary>
        private System.Data.DataTable nonHKOrderCondition;
        private System.Data.DataTable hkOrderCondition;

        public ViewSPOrderInputCondtionWELLETO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the normal, bull/bear and OCO sub-panels receive the input screen; the
        /// enhanced-stop and time-to-send panels get nothing here.
        /// </summary>
        public void setOrderInputScreen(ViewSPOrderInputWELLETO a_input)
        {
            viewNormal.setOrderInputScreen(a_input);
            viewBullBear.setOrderInputScreen(a_input);
            viewOCO.setOrderInput(a_input);
        }

        /// <summary>
        /// Only the normal and OCO sub-panels receive the update screen.
        /// </summary>
        public void setOrderUpdateScreen(ViewSPOrderUpdate a_update)
        {
            viewNormal.setOrderUpdateScreen(a_update);
            viewOCO.setOrderUpdate(a_update);

        }

        public override void initializeUI()
        {
            base.initializeUI();
            // Both tables are created anew on every call, so calling initializeUI again replaces
            // them rather than appending duplicate rows.
            this.hkOrderCondition = new DataTable();
            this.nonHKOrderCondition = new DataTable();
            this.hkOrderCondition.Columns.Add(new DataColumn("key", typeof(String)));
            this.hkOrderCondition.Columns.Add(new DataColumn("value", typeof(String)));
            this.nonHKOrderCondition.Columns.Add(new DataColumn("key", typeof(String)));
            this.nonHKOrderCondition.Columns.Add(new DataColumn("value", typeof(String)));
            // Each row pairs a key string with the string form of a condition constant; appending
            // "" performs that conversion.
            this.hkOrderCondition.Rows.Add(new object[] { "F" + "", TSTPORDER_FIELD.ORDER_COND.E_FAK + "" });
            this.hkOrderCondition.Rows.Add(new object[] { "1" + "", TSTPORDER_FIELD.ORDER_COND.E_FOK + "" });
            // Keys repeat in this table ("0" appears four times), so the key column alone does not
            // pick out a single row.
            this.nonHKOrderCondition.Rows.Add(new object[] { "0" + "", TSTPORDER_FIELD.ORDER_COND.N_CASH + "" });
            this.nonHKOrderCondition.Rows.Add(new object[] { "2" + "", TSTPORDER_FIELD.ORDER_COND.N_CLOSE + "" });
            this.nonHKOrderCondition.Rows.Add(new object[] { "0" + "", TSTPORDER_FIELD.ORDER_COND.N_BULL + "" });
            this.nonHKOrderCondition.Rows.Add(new object[] { "0" + "", TSTPORDER_FIELD.ORDER_COND.N_BEAR + "" });
            this.nonHKOrderCondition.Rows.Add(new object[] { "0" + "", TSTPORDER_FIELD.ORDER_COND.N_OPEN + "" });
            
            // The sub-panels are initialized after the tables are built.
            viewNormal.initializeUI();
            viewBullBear.initializeUI();
            viewOCO.initializeUI();
        }
        
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
            // The combo is tagged with the "cmbUI" style before the sub-panels lay themselves out
            // with the same width and offsets.
            taggingControl("cmbUI", txtCond);

            viewNormal.InitializeLocationAndSize(a_control_width, a_control_left, a_left_blank);
            viewBullBear.InitializeLocationAndSize(a_control_width, a_control_left, a_left_blank);
            viewOCO.InitializeLocationAndSize(a_control_width, a_control_left, a_left_blank);

            // A maximum width of 0 leaves the width unlimited, while the height is capped at the
            // combo's maximum height plus 5 pixels.
            this.MaximumSize = new System.Drawing.Size(0, txtCond.MaximumSize.Height + 5);
        }
        
        /// <summary>
        /// A null exchange code leaves the list as it is. Each market branch clears the rows, adds
        /// the display character with its condition text, selects the first option and calls
        /// setFormat. For example, a Singapore code yields four choices: hold, close, fill-and-kill
        /// and fill-or-kill.
        /// </summary>
        public void setupOrderCondition(string a_exchangeCode)
        {
            if (a_exchangeCode != null)
            {
                if (IsInternationalMarket(a_exchangeCode))
                {
                    txtCond.DropDownList.Rows.Clear();
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.HOLD).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CASH + "");
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.CLOSE).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CLOSE + "");
                    txtCond.DropDownList.Rows.Add((char)(ORDER_COND.STOP_BULL), TSTPORDER_FIELD.ORDER_COND.N_BULL + "");
                    txtCond.DropDownList.Rows.Add((char)(ORDER_COND.STOP_BEAR), TSTPORDER_FIELD.ORDER_COND.N_BEAR + "");
                    txtCond.OptionIndex = 0;
                    txtCond.setFormat();
                }
                else if ((IsHongKongMarket(a_exchangeCode)||(IsShanghaiMarket(a_exchangeCode))))
                {
                    txtCond.DropDownList.Rows.Clear();
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.HOLD).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CASH + "");
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.CLOSE).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CLOSE + "");
                    txtCond.OptionIndex = 0;
                    txtCond.setFormat();
                }
                else if (IsSingaporeMarket(a_exchangeCode))
                {
                    txtCond.DropDownList.Rows.Clear();
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.HOLD).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CASH + "");
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.CLOSE).ToString(), TSTPORDER_FIELD.ORDER_COND.N_CLOSE + "");
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.FILL_AND_KILL).ToString(), TSTPORDER_FIELD.ORDER_COND.E_FAK + "");
                    txtCond.DropDownList.Rows.Add(((char)ORDER_COND.FILL_OR_KILL).ToString(), TSTPORDER_FIELD.ORDER_COND.E_FOK + "");
                    txtCond.OptionIndex = 0;
                    txtCond.setFormat();
                }
                else
                {
                    // The list is replaced by a copy, so later edits to the combo's rows leave
                    // nonHKOrderCondition intact; unlike the other branches, OptionIndex is not
                    // reset here.
                    txtCond.DropDownList = nonHKOrderCondition.Copy();
                    txtCond.setFormat();
                }
            }
        }

        public void resetValue()
        {
            // Returns to the hold condition and the first option, then clears every sub-panel that
            // has its own reset.
            this.OrderCondition = ((char)ORDER_COND.HOLD).ToString();
            txtCond.OptionIndex = 0;
            viewNormal.resetValue();
            viewBullBear.resetValue();
            viewOCO.resetValue();
        }

        ///***************************************************
        ///
        /// Screen Handling
        /// 
        ///

        void setScreen(String a_cond_code) {
            // The checks run in order (OCO, stop bull or bear, enhanced stop, time to send), and
            // anything else falls through to the normal panel. setScreen only turns a panel on, so
            // callers hide all panels first; otherwise two could stay visible.
            this.OrderCondition = a_cond_code;

            if (this.OrderCondition == ((char)ORDER_COND.OCO).ToString())
            {
                viewOCO.Visible = true;
                this.Size = viewOCO.MaximumSize;
                
            }
            else if (a_cond_code == ((char)ORDER_COND.STOP_BULL).ToString() || this.OrderCondition == ((char)ORDER_COND.STOP_BEAR).ToString())
            {
                viewBullBear.Visible = true;
                this.Size = viewBullBear.MaximumSize;
                
            }
            else if (a_cond_code == ((char)ORDER_COND.ENH_STOP).ToString())
            {
                viewEnhStop.Visible = true;
                this.Size = viewEnhStop.MaximumSize;
            }
            else if (a_cond_code == ((char)ORDER_COND.TIME_TO_SEND).ToString())
            {
                viewTimeToSend.Visible = true;
                this.Size = viewTimeToSend.MaximumSize;
            }
            else
            {
                viewNormal.Visible = true;
                this.Size = viewNormal.MaximumSize;
            }
        }

        /// <summary>
        /// Every sub-panel is hidden first so that setScreen leaves exactly one of them shown.
        /// </summary>
        private void txtCond_SelectedValueChanged(object sender, EventArgs e)
        {
            viewNormal.Visible = false;
            viewBullBear.Visible = false;
            viewEnhStop.Visible = false;
            viewOCO.Visible = false;
            viewTimeToSend.Visible = false;

            setScreen(txtCond.SelectedValue);
        }

        ///////////////////////////////////////////////////


        internal void setFields(DataRow a_row)
        {
            // The condition code is read from the row by its FIX tag before the row is handed on.
            String hold_release_cond = LibUICommon.getFieldValue(a_row, FIXClient.FIXMSG_TAG.CONDITION);
            setFields(hold_release_cond, a_row);

        }

               
        private void setFields(String a_hold_release_cond, DataRow a_row)
        {
            // All sub-panels are hidden before setScreen shows one.
            this.OrderCondition = a_hold_release_cond;
            viewNormal.Visible = false;
            viewBullBear.Visible = false;
            viewEnhStop.Visible = false;
            viewOCO.Visible = false;
            viewTimeToSend.Visible = false;
            setScreen(a_hold_release_cond);

            // The row goes to the normal, bull/bear and OCO panels whether or not they are the one
            // shown.
            viewNormal.setFields(a_row);
            viewBullBear.setFields(a_row);
            viewOCO.setFields(a_row);
        }


        public void setCondition(obmeno.order.DSOrders.ordersRow a_row)
        {
            // A DBNull condition leaves both OrderCondition and the visible sub-panel unchanged.
            if (!a_row[FIXClient.FIXMSG_TAG.CONDITION].Equals(System.DBNull.Value))
            {
                // Appending "" turns the column value into the string that setScreen compares
                // against.
                OrderCondition = a_row[FIXClient.FIXMSG_TAG.CONDITION] + "";
                viewNormal.Visible = false;
                viewBullBear.Visible = false;
                viewEnhStop.Visible = false;
                viewOCO.Visible = false;
                viewTimeToSend.Visible = false;
                setScreen(OrderCondition);
            }
        }

        public void resetBS()
        {
            viewOCO.resetBuySell();
        }

        internal void onAOChanged(bool a_ao)
        {
            viewNormal.onAOChanged(a_ao);
        }

        internal void setProductInfo(DataRow a_pro_row)
        {
              // Only the bull/bear panel takes the tick size, which is converted to a double from
              // the product row.
              this.viewBullBear.TickSize = Convert.ToDouble(a_pro_row[FIXClient.FIXMSG_TAG.TICK_SIZE]);
        }

    }

}
