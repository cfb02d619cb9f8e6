/*
 * Specializes the product move approval screen. After the designer setup, the constructor attaches
 * its own handler to the base class's BeforeApprove event, which carries
 * TransactionCancelEventArgs. The handler leaves those arguments as they are.
 */
using lib.util;
using lib.ui;
using lib.ui.control;
using obmeno.ui;

namespace obmeno.ui.client
{
	public partial class ViewProductMoveApprovalWELREVIA : obmeno.ui.ViewProductMoveApproval
	{

		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewProductMoveApprovalWELREVIA()
        {
			InitializeComponent();

            // Attached once per instance in the constructor. A second subscription would run the
            // handler twice for each approval.
            base.BeforeApprove += new TransactionCancelEventHandler
                (ViewProductMoveApprovalWELREVIA_BeforeApprove);
        }

		#endregion //Constructors 

		#region  Events (1) 



		#endregion  Events 

        #region Private Methods (1)

        private void ViewProductMoveApprovalWELREVIA_BeforeApprove(object sender, obmeno.ui.ViewProductMoveApproval.TransactionCancelEventArgs e)
        {
        }

        #endregion
    }
}
