using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using lib.ui.form;
using lib.streaming;
using lib.ui;
using mts.data;
using lib.util;
using mts.welsavo;
using obmeno.control;
using System.Timers;
using System.Net.Sockets;

namespace obmeno.ui
{
    /// <summary>
    /// The class is exposed to COM so a COM caller can reach its public members.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class ViewPriceFeedAAStockUS : ViewPriceFeed
    {
		//--------------------------------------------------------------------
		public ViewPriceFeedAAStockUS(string a_size):base(a_size)
		{
			// The size string goes to the base first; the parameterless constructor gives the
			// base's default size.
			InitializeComponent();
		}

		//--------------------------------------------------------------------
		public ViewPriceFeedAAStockUS():
			this("610,390")
		{
		}

	//--------------------------------------------------------------------
	override public void initializeUI()
	{
	}		
	
	//--------------------------------------------------------------------
	private void debugOut(object a_msg, params object[] a_param)
	{
		// Debug output is dropped while the view is in no function form.
		if (this.functionForm != null)
			base.debugOut(a_msg, a_param);
	}
			
	//--------------------------------------------------------------------
	override protected void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		// The browser reference is cleared on both dispose paths before the base releases its
		// controls.
		this.browser = null;
		base.Dispose( disposing );
	}

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		   
    }
    }
}
