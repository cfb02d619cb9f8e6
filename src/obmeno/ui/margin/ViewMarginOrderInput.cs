/*
 * Form view for entering margin orders, derived from UIFunctionFormView, which holds a
 * caller-assigned margin calculator and exposes public init and reset methods alongside button,
 * validation and lookup event handlers.
 */
using System;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.client;
using lib.common;
using lib.ui.events;

namespace obmeno.ui.margin
{
    public partial class ViewMarginOrderInput : UIFunctionFormView
    {
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public IViewMarginCalculator ViewMarginCalculator { get; set; }
        public ViewMarginOrderInput()
        {
            InitializeComponent();
        }

        public void init()
        {
            

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        public void reset()
        {
         
        }
    }
}
