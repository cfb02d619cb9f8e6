/*
 * Cash-move entry view that differs from ViewCashMoveWELREVIA only by switching on
 * smallAmountOnly.
 */
using Extension;
using System.Windows.Forms;

namespace obmeno.ui.client 
{
	/// <summary>
	/// 小金额深圳存款类
	/// </summary>
	public class ViewCashMoveSmallAmtWELREVIA : ViewCashMoveWELREVIA
	{
		public ViewCashMoveSmallAmtWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after both the base constructor and InitializeComponent, so this value replaces
			// any value set earlier.
			smallAmountOnly = true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
