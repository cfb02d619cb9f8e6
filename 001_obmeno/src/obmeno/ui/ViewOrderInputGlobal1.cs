using lib.common;
using lib.ui.controls;
using lib.util;
using obmeno.control;

namespace obmeno.ui
{
    public class ViewOrderInputGlobal1 : ViewOrderInputAll
    {
        #region View Generated Code
        #region Do not modify using designer
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region Variables declaration 
        #endregion

        #region Event handlers declaration
        #endregion
        #endregion

        public ViewOrderInputGlobal1()
            : base()
        {
            // Reminder label visibility follows the Y/N setting Order.ShowPercentageReminderLabel.
            labelPercentageReminder.Visible = AppConfig.getBooleanYN("Order.ShowPercentageReminderLabel");
        }

        /// <summary>
        /// Whatever a_info.market held is replaced by the market currently selected in the
        /// dropdown.
        /// </summary>
        protected override void sendOrderBefore(obmeno.order.OrderInputInfo a_info)
        {
            a_info.market = marketDropdownControl.getMarketCode();
        }
    }
}
