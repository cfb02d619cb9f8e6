/*
 * Declares a UIView subclass for order validity whose members accept data rows and an orders row.
 * Apart from Dispose, no member body runs any statement, so setValidity, setFields and resetValue
 * leave the view as it was.
 */
using lib.ui.control;
using System;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.sp.client.WELLETO
{
    public class ViewSPOrderInputValidityWELLETO : UIView
    {
        public ViewSPOrderInputValidityWELLETO()
        {
         
        }
        public void InitializeLocationAndSize(int a_control_width, int a_control_left, int a_left_blank)
        {
     
        }
        public override void initializeUI()
        {
  
        }

        /// <summary>
        /// The params array lets callers pass any number of format arguments, including none, in
        /// which case a_param is an empty array rather than null.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
  
        }
        void uiGroupBox1_Paint(object sender, PaintEventArgs e)
        {
          

        }
        void txtValidity_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        public void setDayOrderValidityOnly()
        {
    


        }

        public void setFields(DataRow a_row)
        {
         

        }

        public void setValidity(obmeno.order.DSOrders.ordersRow a_row)
        {


        }

        public void resetValue()
        {
       

        }
        void uiGroupBox1_Enter(object sender, EventArgs e)
        {
         

        }

        /// <summary>
        /// Defers entirely to UIView.Dispose with the same flag. No fields are declared here to
        /// release beforehand.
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
