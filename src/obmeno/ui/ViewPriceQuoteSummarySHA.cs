/*
 * Price-quote summary view that takes all of its behaviour from ViewPriceQuoteSummary3. It adds
 * only disposal of its designer components and a private debugOut that forwards to the base only
 * while the view sits inside a function form.
 */
using lib.data;
using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.ui.htmlviewer;
using lib.util;
using obmeno.control;
using mts.data;
using mts.welsavo;
using mts.util;
using System.Windows.Forms;

namespace obmeno.ui
{
    //--------------------------------------------------------------------
    public class ViewPriceQuoteSummarySHA : ViewPriceQuoteSummary3
    {
	    //--------------------------------------------------------------------
	    public ViewPriceQuoteSummarySHA()
	    {
	    }

		//--------------------------------------------------------------------
		override protected void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	    //--------------------------------------------------------------------
	    private void debugOut(object a_msg, params object[] a_param)
	    {
		    // Outside a function form, debug messages are dropped without output.
		    if (this.functionForm != null)
			    base.debugOut(a_msg, a_param);
	    }	
    }
}
