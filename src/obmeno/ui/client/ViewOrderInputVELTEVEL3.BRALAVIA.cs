/*
 * Form class that adds no behaviour to ViewOrderInputVELTEVEL3: the constructor only runs the base
 * constructor, Dispose only forwards to the base, and InitializeComponent is empty and not called.
 */
using lib.ui.control;
using obmeno.pricefeed;

namespace obmeno.ui.client
{
	public class ViewOrderInputVELTEVEL3BRALAVIA : ViewOrderInputVELTEVEL3
	{
        #region Windows Form Designer generated code

        public ViewOrderInputVELTEVEL3BRALAVIA() :
			base()
		{
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		       
		private void InitializeComponent()
		{	
		}
        #endregion
    }
}
