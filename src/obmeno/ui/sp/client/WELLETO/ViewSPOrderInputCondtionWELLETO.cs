/*
 * Declares a UIView subclass whose members accept an order input view, an order update view, an
 * exchange code, condition codes, data rows and an orders row. Apart from Dispose, no member runs
 * any statement, so calling the setters or the reset methods changes no state. setOrderInputScreen
 * is the one member that takes the sibling ViewSPOrderInputWELLETO.
 */
using lib.ui.control;
using System;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.sp.client.WELLETO
{
    public class ViewSPOrderInputCondtionWELLETO : UIView
    {
        public ViewSPOrderInputCondtionWELLETO()
        {
            
        }
        public void setOrderInputScreen(ViewSPOrderInputWELLETO a_input)
        {
        
        }
        public void setOrderUpdateScreen(ViewSPOrderUpdate a_update)
        {
          
        }
        public override void initializeUI()
        {
        
        }
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
       
        }
        public void setupOrderCondition(string a_exchangeCode)
        {
          
        }
        public void resetValue()
        {
        
        }
        void setScreen(string a_cond_code)
        {
        

        }
        void txtCond_SelectedValueChanged(object sender, EventArgs e)
        {
          
        }
        internal void setFields(DataRow a_row)
        {
        
        }
        void setFields(string a_hold_release_cond, DataRow a_row)
        {
     

        }
        public void setCondition(obmeno.order.DSOrders.ordersRow a_row)
        {
        

        }
        public void resetBS()
        {
        
        }
        internal void onAOChanged(bool a_ao)
        {
     

        }

        internal void setProductInfo(DataRow a_pro_row)
        {
        }

        /// <summary>
        /// Only forwards the disposing flag to UIView.Dispose. This class declares no fields, so
        /// there is nothing of its own to release first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        
        }
    }
}
