/*
 * Order input view that adds a market dropdown and a percentage reminder label, both docked at the
 * bottom, to the inherited order input. Before an order is sent, the market chosen in the dropdown
 * is written into the order info. A Y/N setting read at construction shows or hides the label.
 */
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
            this.components = new System.ComponentModel.Container();
            this.labelPercentageReminder = new System.Windows.Forms.Label();
            this.marketDropdownControl = new obmeno.control.MarketDropdownControl();
            this.SuspendLayout();
            // 
            // labelPercentageReminder
            // 
            this.labelPercentageReminder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPercentageReminder.Name = "labelPercentageReminder";
            this.labelPercentageReminder.Text = "Quantity as a percentage of the position";
            // 
            // marketDropdownControl
            // 
            this.marketDropdownControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marketDropdownControl.Name = "marketDropdownControl";
            // 
            // ViewOrderInputGlobal1
            // 
            this.Controls.Add(this.marketDropdownControl);
            this.Controls.Add(this.labelPercentageReminder);
            this.Name = "ViewOrderInputGlobal1";
            this.ResumeLayout(false);
        }
        #endregion

        #region Variables declaration 
        /// <summary>
        /// Created in InitializeComponent and released in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label labelPercentageReminder;
        private obmeno.control.MarketDropdownControl marketDropdownControl;
        #endregion

        #region Event handlers declaration
        #endregion
        #endregion

        public ViewOrderInputGlobal1()
            : base()
        {
            // InitializeComponent must run before the visibility line, since it creates the label
            // that line reads.
            InitializeComponent();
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
