/*
 * Defines an order input view that derives from ViewOrderInput and implements IViewSP.
 * initializeUI, resetValue, setValue, sendOrder and Dispose pass straight through to the base
 * class. The buy and sell shortcuts only write a debug line, and key presses are routed to
 * SPFormKeyDown instead of the base handler. The locked property and the price and buy/sell
 * queries return fixed values whatever the user has entered. The sibling condition view takes an
 * instance of this class through setOrderInputScreen.
 */
using lib.ui.control;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.sp.client.WELLETO
{
    public class ViewSPOrderInputWELLETO : ViewOrderInput, obmeno.ui.sp.IViewSP
    {
        public ViewSPOrderInputWELLETO()
        {
 
        }

        /// <summary>
        /// Initialize the UI
        /// </summary>
        public override void initializeUI()
        {
            // Only the base initialization runs here. setButtonsText and initializeUIForm are not
            // called from this method.
            base.initializeUI();
        }

        public void DisplayBidAskNorminal(string a_bid, string a_ask, string a_norminal)
        {
            
        }
        /// <summary>
        /// DefaultValue(false) tells the designer that false is the default. Because the getter
        /// always yields true, the designer treats the property as changed from its default and
        /// serializes it.
        /// </summary>
        [DefaultValue(false)]
        public override bool locked     // only make sure usercontrol is locked to prevent appear grid of control
        {                               // and also if put under window01, will remove window01 outlook
            // Assignments are discarded by the empty setter, so writing false from code or the
            // designer leaves locked at true.
            get { return true; }
            set { }
        }

        public override void setMiscSettings(string a_setting)
        {
      
        }

        protected override void getMiscSettings(Setting a_setting)
        {
     
        }

        protected override void setMiscSettings(Setting a_setting)
        {
        

        }
        private void setButtonsText()
        {
      
        }

        public override void initializeUIForm()
        {
            
        }


        void ViewSPOrderInput_Load(object sender, EventArgs e)
        {
            
        }
        void cbAO_CheckedChanged(object sender, EventArgs e)
        {
        

        }
        protected override void setBSColor(string a_bs)
        {
         

        }
        void txtProduct_Validated(object sender, EventArgs e)
        {
        
        }
        private void setOrderConditionInput(string a_exchange, string a_channel)
        {
  
        }
        private void setPriceDepthProduct()
        {
    
        }

        void menuSwitchPQ_Click(object sender, EventArgs e)
        {
     

        }

        private void setPriceDepthVisible(bool a_visible, bool a_change_form_size)
        {
           

        }
        void viewQuote_AutoFill(object sender, AutoFillEventArgs e)
        {

        }

        void btnBuy_Click(object sender, EventArgs e)
        {
   
        }
        public string getCurrentBSFlag()
        {
            // Returns null regardless of which button was pressed, so a caller that compares the
            // flag has to handle null.
            return null;
        }
        void btnSell_Click(object sender, EventArgs e)
        {
  
        }

        protected override void resetValue()
        {
            // Only the base reset runs. resetBS and resetCondition are not called from here.
            base.resetValue();
        }

        protected void setupExchangeInfo(string a_exchange)
        {
    

        }

        public override void setValue(
            string a_bs
            , string a_exchange, string a_product_code
            , string a_client_acc_code
            , string a_order_type
            , decimal a_price
            , decimal a_qty
            , string a_condition
            , System.Data.DataRow a_cacc_order_row
            , string a_validity
            , DateTime a_expiry_date
            )
        {
            // Passes all eleven arguments, unchanged and in the same order, to
            // ViewOrderInput.setValue. This override adds no handling of its own.
            base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
        }

        public void setFocusAfterAutoFill()
        {

   
        }
        protected void setT1Session(string a_client_acc_id)
        {
     
        }

        protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
        {
      
        }

        protected override void sendOrder()
        {
            // Sending is left entirely to the base class. The sendOrderBefore and sendOrderAfter
            // overrides in this class have empty bodies, so nothing runs here if the base calls
            // them.
            base.sendOrder();
        }

        protected override void sendOrderAfter(obmeno.order.OrderReturnInfo a_info)
        {
    

        }

   

        void btnTest_Click(object sender, EventArgs e)
        {
        }

        public override void shortcutFuncBuy(bool a_move_cursor)
        {
            // GetType().Name logs the runtime type, so a subclass shows its own name. The
            // a_move_cursor argument is ignored, and no buy state is set.
            lib.Debug.InfoOutput.debugInfo(2, this.GetType().Name, ".shortCutFuncBuy", "info>> method called!");

        }


        public override void shortcutFuncSell(bool a_move_cursor)
        {
            // Mirrors shortcutFuncBuy: it writes one debug line and ignores a_move_cursor.
            lib.Debug.InfoOutput.debugInfo(2, this.GetType().Name, ".shortCutFuncSell", "info>> method called!");
 
        }

        public void resetBS()
        {
           
        }

        protected override void resetCondition(bool a_validate)
        {
      

        }

        protected override void onFormKeyDown(KeyEventArgs e)
        {
            // base.onFormKeyDown is never called, so key handling for this view depends only on
            // SPFormKeyDown.
            SPFormKeyDown(e);
        }

        protected void SPFormKeyDown(KeyEventArgs e)
        {
          
        }

        /// <summary>
        /// Has only a parameterless constructor and no members, so an instance carries no settings.
        /// </summary>
        public class SPSetting 
        {
            public SPSetting()
            {
            }
        }

        public void refreshScreenSetting()
        {
        
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
     
        }

        void ViewSPOrderInput_SaveBefore(object sender, CancelEventArgs e)
        {
     
        }

        internal void setPriceLocked(bool a_locked)
        {
       

        }

        internal void setAOEnabled(bool a_enabled)
        {
         

        }

        internal void setOrderType(string a_type)
        {
      
        }

        internal void setOrderPrice(decimal a_price)
        {
      
        }

        internal void setOrderQty(decimal a_qty)
        {
   

        }

        internal decimal getOrderPrice()
        {
            // Returns Decimal.MinValue instead of the entered price, so any comparison treats the
            // value as lower than every real price.
            return Decimal.MinValue;
        }

        void txtProduct_TextChanged(object sender, EventArgs e)
        {
        

        }
        void setInputEnabled(bool a_enabled)
        {
       
        }

        void cbHelp_ActionPerformed(object sender, EventArgs e)
        {
  
        }

        void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
  

        }

        void invokeAutoFillClientEnquiry(object state)
        {
  
        }
        public void setClientAcc(string a_client_acc_id)
        {

        }
        void menuSimpleMode_Click(object sender, EventArgs e)
        {
      

        }

        void txtPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        

        }

        void cbMktOrder_CheckedChanged(object sender, EventArgs e)
        {
        

        }
      

        void btnPriceAdd1_Click(object sender, EventArgs e)
        {
    

        }

        void txtOrderType_ValueChanged_1(object sender, EventArgs e)
        {
    
        }

        /// <summary>
        /// Neither ref argument is reassigned, so each caller's margin values come back as they
        /// were passed.
        /// </summary>
        public void retrieveSpanMargin(ref decimal a_span_margin_order, ref decimal a_span_margin_product)
        {
        
        }

        /// <summary>
        /// The ref table is neither replaced nor given new columns here.
        /// </summary>
        public void AddPortfolioColumns(ref DataTable a_table_portfolio)
        {
           
        }
        /// <summary>
        /// Both ref tables are left as passed: no rows are added to a_os_table and no portfolio
        /// data is written.
        /// </summary>
        public void setOutstandingOrders(ref DataTable a_os_table, ref DataTable a_table_portfolio)
        {
           
        }
        void btCancel_Click(object sender, EventArgs e)
        {
     

        }

        protected override void Dispose(bool disposing)
        {
            // Forwards directly to ViewOrderInput.Dispose. No fields are declared in this class,
            // so nothing is released beforehand.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
