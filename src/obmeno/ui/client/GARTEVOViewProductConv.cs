/*
 * A Windows Forms view built on UIFunctionFormView. Its constructor runs InitializeComponent,
 * Dispose hands disposal to the base class, and initializeUI overrides the base class's UI setup
 * hook. The private methods have the (object, EventArgs) shape of WinForms event handlers: two
 * value-change events and one button click.
 */
using lib.data;
using lib.ui;
using lib.ui.form;
using Janus.Windows.GridEX;
using obmeno.pricefeed;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace obmeno.ui.client
{
    public class GARTEVOViewProductConv : UIFunctionFormView
    {
        public GARTEVOViewProductConv()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing the disposing flag through unchanged lets the base class tell an explicit
        /// Dispose call apart from finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public override void initializeUI()
        {
        }

        private void textBoxExchange1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void textBoxExchange2_ValueChanged(object sender, EventArgs e)
        {
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
        }
    }
}
