/*
 * Specializes the IPO application approval screen. After the designer setup, the constructor
 * attaches its own handler to the base class's BeforeApprove event, which passes
 * TransactionCancelEventArgs. The handler leaves those arguments as they are.
 */
using obmeno.order;

using lib.util;
using lib.ui;
using lib.ui.control;
using obmeno.ui;

namespace obmeno.ui.client
{
	public partial class ViewProductIPOAppApprovalWELREVIA : ViewProductIPOAppApproval
	{

		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewProductIPOAppApprovalWELREVIA()
        {
			InitializeComponent();
            // Attached once per instance. Subscribing again would make the handler run twice for
            // each approval.
            base.BeforeApprove += new TransactionCancelEventHandler(ViewProductIPOAppApprovalWELREVIA_BeforeApprove);
        }

		#endregion //Constructors 

		#region  Events (1) 



		#endregion  Events 
        #region Private Methods (1)

        private void ViewProductIPOAppApprovalWELREVIA_BeforeApprove(object sender, obmeno.ui.ViewProductIPOAppApproval.TransactionCancelEventArgs e)
        {
        }

        #endregion
	}
}
