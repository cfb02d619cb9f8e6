/*
 * A Windows Forms view, derived from UIView, that exposes its current _orderFunction value through
 * the read-only orderFunctionSelected property. The constructor builds the designer layout, and
 * Dispose releases the designer's components container before handing off to the base class's
 * cleanup.
 */
using obmeno.common;
using obmeno.common.view;
using System;
using lib.ui.view;
using lib.ui.viewmodel;
using obmeno.common.structure;
using lib.ui;
using System.Windows.Forms;
using obmeno.common.utility;
using Janus.Windows.GridEX;
using lib.ui.control;
using obmeno.ui.viewmodel;
using Dapfor.Net;
using lib.client;
using obmeno.common.lib;
using obmeno.common.structure.tx;
namespace obmeno.ui
{
    public partial class ViewOrderJournalFunctions : lib.ui.control.UIView

    {
        public ViewOrderJournalFunctions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The disposing flag is true only for an explicit Dispose call, so the managed components
        /// are released just then; the null check covers a view with no designer-created
        /// components, and base cleanup runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

         
        }

        /// <summary>
        /// Has no setter and returns whatever _orderFunction holds when read, including its default
        /// value if nothing has assigned it yet.
        /// </summary>
        public OrderJournalFunctions orderFunctionSelected
        {
            get
            {
                return _orderFunction;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            
        }

        private void btnCancelOrder_Click(object sender, EventArgs e)
        {
            
        }

        private void btnUpdateOrder_Click(object sender, EventArgs e)
        {
        }

        private void btnEnqOrder_Click(object sender, EventArgs e)
        {
            
        }

        private void btnAckOrder_Click(object sender, EventArgs e)
        {
            
        }

        private void btnOrderAlloc_Click(object sender, EventArgs e)
        {
            
        }

        #endregion

    }
}
