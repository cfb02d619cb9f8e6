/*
 * Specializes the user screen ViewUser with only the designer setup: name, caption, and kept off
 * the taskbar. It declares handlers for a dataset control's open-after and clear-after events, and
 * these leave the screen unchanged.
 */
using obmeno.ui;
using obmeno.order;
using mts.product;
using mts.client;

using lib.message;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.util;
using lib.util.value;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

using mts.report;
using lib.ui.data;
using lib.ui.appform;

namespace obmeno.ui.client
{
	public partial class ViewUserInputWELREVIA : obmeno.ui.ViewUser
	{

		#region  Constructors (1) 

        /// <summary>
        ///  Constructor
        /// </summary>
        public ViewUserInputWELREVIA()
        {
			// Applies the name and caption and keeps the window off the taskbar.
			InitializeComponent();
		}

		#endregion //Constructors 

		#region  Events (1) 


        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }
        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        #endregion  Events 
	}
}
