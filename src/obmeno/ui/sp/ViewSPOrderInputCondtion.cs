/*
 * Hosts the five order-condition panels and shows one at a time, chosen by a condition code in a
 * combo box. initializeUI fills viewDict, which maps each code to its panel, and it must run
 * before the other methods, since they all work through that map or the combo. setFields parses a
 * saved HOLD_RELEASE_COND string and hands the result to the panel for its code. setCondition asks
 * the selected panel to write its values into an orders row. In both methods, any code other than
 * the four named ones goes to the one-cancels-other panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using lib.ui.control;
using obmeno.order;
using lib.core;
using obmeno.ui.core;

namespace obmeno.ui.sp
{
    /// <summary>
    /// ขยาย และ ลด สำหรับ order entry
    /// </summary>
    public partial class ViewSPOrderInputCondtion : UIView
    {
        /// <summary>
        /// Filled by initializeUI and empty until then, so loops over it do nothing before that.
        /// </summary>
        Dictionary<string, UIView> viewDict = new Dictionary<string, UIView>();

        public ViewSPOrderInputCondtion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Falls back to the normal condition when the input screen's combo has no selection.
        /// </summary>
        public void setOrderInputScreen(ViewSPOrderInput a_input)
        {

            string l_cond = OrderCondition.Normal;
            if (a_input.cboCondition.SelectedValue != null)
            {
                l_cond = a_input.cboCondition.SelectedValue.ToString();
                debugOut("Condition ", l_cond);
            }
            setScreen(l_cond);
        }

        /// <summary>
        /// Reads the update screen's condition Response, with the same fallback to normal.
        /// </summary>
        public void setOrderUpdateScreen(ViewSPOrderUpdate a_update)
        {

            string l_cond = OrderCondition.Normal;
            if (a_update.txtCondition.Response != null)
            {
                l_cond = a_update.txtCondition.Response.ToString();
                debugOut("Condition ", l_cond);
            }
            setScreen(l_cond);
        }
        public override void initializeUI()
        {
            string exchangeCode = uiParams["exchange_code"];

            // Dictionary.Add throws on a repeated key, so initializeUI can fill the map only once
            // per instance.
            viewDict.Add(OrderCondition.Normal, this.spOrderInputConditionNormal1);
            viewDict.Add(OrderCondition.TimeToSend, this.spOrderInputConditionTimeToSend1);
            viewDict.Add(OrderCondition.BullAndBear, this.spOrderInputConditionBullBear1);
            viewDict.Add(OrderCondition.EnhanoceStop, this.spOrderInputConditionEnhStop1);
            viewDict.Add(OrderCondition.OneCancelOther, this.spOrderInputConditionOCO1);

            // Without SP order conditions for the exchange, only the normal panel is shown and the
            // combo stays unbound. Otherwise the combo is bound now and bound again on each
            // settings change.
            if (OBMENOGlobals.getExchangeInfo(exchangeCode).SP_ORDER_CONDITION == false)
            {
                viewDict[OrderCondition.Normal].Visible = true;
            }
            else
            {
                viewDict[OrderCondition.Normal].Visible = false;

                this.doSubscribeSettingsChanged(delegate(DataEventArgs<object> e)
                {
                    setupOrderCondition(exchangeCode);
                });
                this.setupOrderCondition(exchangeCode);
            }
        }

        public void setupOrderCondition(string a_exchangeCode)
        {
            // cboCondition and txtCond share one DataView, so both list the same conditions.
            this.cboCondition.ValueMember = SPOrderInputCondControlSetting.CondCode;
            this.cboCondition.DisplayMember = SPOrderInputCondControlSetting.CondDesc;
            this.cboCondition.DataSource = OBMENOGlobals.getMarketInfo("THAILAND").getSPOrderCondition().Tables[obmeno.order.DSSPOrderInputCondControl.SPOrderInputCondControlDataTable.TABLE_NAME];


            this.txtCond.TextMember = this.cboCondition.DisplayMember;
            this.txtCond.ValueMember = this.cboCondition.ValueMember;
            this.txtCond.DataSource = (DataView)this.cboCondition.DataSource;
            // Choosing a condition here switches the visible panel through setScreen.
            this.txtCond.SelectedValueChanged += this.txtCond_SelectedValueChanged;
        }

        public void resetValue()
        {
            // Returns to the first condition in the list, then initializes any panel not yet
            // initialized so later calls find it ready.
            this.txtCond.SelectedIndex = 0;
            foreach (UIView l_view in viewDict.Values)
            {
                if (l_view != null)
                {
                    if (l_view.isInitialized == false)
                    {
                        l_view.initializeUI();
                    }

                }
            }
        }

        /// <summary>
        /// Shows the panel for the code and hides the rest, initializing that panel first if needed
        /// and resizing this view to it. A code not in the map hides every panel and leaves the
        /// size and selection unchanged.
        /// </summary>
        private void setScreen(string a_cond_code)
        {
            foreach (string l_v in this.viewDict.Keys)
            {
                if (l_v == a_cond_code)
                {
                    if (viewDict[l_v].isInitialized == false)
                    {
                        viewDict[l_v].initializeUI();
                    }
                    viewDict[l_v].Visible = true;
                    this.Size = viewDict[l_v].Size;
                    // Keeps txtCond on the shown code when the switch came from setFields or the
                    // screen setters.
                    this.txtCond.SelectedValue = a_cond_code;
                }
                else
                {
                    viewDict[l_v].Visible = false;
                }
            }
        }
        private void txtCond_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue.ToString() throws when nothing is selected.
            setScreen(txtCond.SelectedValue.ToString());
        }
        internal void setFields(DataRow a_row)
        {
            if (a_row != null)
            {
                setFields(a_row[ordersTable.HOLD_RELEASE_COND].ToStrTrim(), a_row);
            }

        }
        private void setFields(string a_hold_release_cond, DataRow a_row)
        {
            debugOut("Condition", a_hold_release_cond);
            // The condition text starts with its code; the panels take its values.
            OrderCondition l_cond = new OrderCondition(a_hold_release_cond);
            // A blank condition string also counts as normal, whatever code the parsed condition
            // holds.
            if (l_cond.conditionCode == OrderCondition.Normal || string.IsNullOrWhiteSpace(a_hold_release_cond))
            {
                this.spOrderInputConditionNormal1.setFields(a_row, l_cond);
                setScreen(OrderCondition.Normal);
            }
            else if (l_cond.conditionCode == OrderCondition.TimeToSend)
            {
                // The time-to-send panel takes only the condition, not the row.
                this.spOrderInputConditionTimeToSend1.setFields(l_cond);
                setScreen(OrderCondition.TimeToSend);
            }
            else if (l_cond.conditionCode == OrderCondition.BullAndBear)
            {
                this.spOrderInputConditionBullBear1.setFields(a_row, l_cond);
                setScreen(OrderCondition.BullAndBear);
            }
            else if (l_cond.conditionCode == OrderCondition.EnhanoceStop)
            {
                this.spOrderInputConditionEnhStop1.setFields(a_row, l_cond);
                setScreen(OrderCondition.EnhanoceStop);
            }
            else
            {
                this.spOrderInputConditionOCO1.setFields(a_row, l_cond);
                setScreen(OrderCondition.OneCancelOther);
            }
        }
        public void setCondition(DSOrders.ordersRow a_row)
        {
            // An empty selection is handled as the normal condition.
            string l_cond = this.txtCond.SelectedValue.ToStrTrim();
            if (l_cond == OrderCondition.Normal || string.IsNullOrWhiteSpace(l_cond))
            {
                this.spOrderInputConditionNormal1.setCondition(a_row);
            }
            else if (l_cond == OrderCondition.TimeToSend)
            {
                this.spOrderInputConditionTimeToSend1.setCondition(a_row);
            }
            else if (l_cond == OrderCondition.BullAndBear)
            {
                this.spOrderInputConditionBullBear1.setCondition(a_row);
            }
            else if (l_cond == OrderCondition.EnhanoceStop)
            {
                this.spOrderInputConditionEnhStop1.setCondition(a_row);
            }
            else
            {
                this.spOrderInputConditionOCO1.setCondition(a_row);
            }
        }
        /// <summary>
        /// Throws when nothing is selected, because SelectedValue is then null.
        /// </summary>
        public string geCurrtCondition()
        {
            return this.txtCond.SelectedValue.ToString();
        }
        /// <summary>
        /// Only the bull-and-bear, enhanced stop and one-cancels-other panels have a side to reset;
        /// any other code does nothing.
        /// </summary>
        public void resetBS(string a_condition_code)
        {
            if (a_condition_code == OrderCondition.BullAndBear)
            {
                this.spOrderInputConditionBullBear1.resetBS();
            }
            else if (a_condition_code == OrderCondition.EnhanoceStop)
            {
                this.spOrderInputConditionEnhStop1.resetBS();
            }
            else if (a_condition_code == OrderCondition.OneCancelOther)
            {
                this.spOrderInputConditionOCO1.resetBS();
            }
        }

        internal void onAOChanged(bool a_ao)
        {
            // Initializes every panel first so the normal panel is ready before its trigger
            // checkbox is set.
            foreach (UIView l_view in this.viewDict.Values)
            {
                if (l_view.isInitialized == false)
                {
                    l_view.initializeUI();
                }
            }
            this.spOrderInputConditionNormal1.cbTrigger.Checked = a_ao;
        }
        internal void setProductInfo(System.Data.DataRow a_pro_row)
        {
            // A null row is ignored. Unlike each panel's own setProductInfo, this only stores the
            // row and doesn't re-run initializeUI, so the step and decimals already set stay as
            // they are.
            if (a_pro_row != null)
            {
                foreach (var l_view in this.viewDict.Values)
                {
                    l_view.productInfoRow = a_pro_row;
                }
            }
        }

        internal void setViewLabelText(string a_view, string a_label, string a_text)
        {

            // Searches direct children only and stops at the first UIView whose Name matches; if
            // none matches, nothing changes.
            foreach(var l_v in this.Controls)
            {
                if(l_v is UIView)
                {
                    if(((UIView)l_v).Name == a_view)
                    {
                        ((UIView)l_v).setLabelText(a_label, a_text);
                        break;
                    }
                }
            }
        }
    }
}
