using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.core;
using obmeno.ui;
using obmeno.pricefeed;
using obmeno.info;


namespace obmeno.ui.client.dormelia
{
	/// <summary>
	/// Confirmation box with no behaviour of its own; both constructors defer to the base, which
	/// takes the screen position of the box.
	/// </summary>
	public class ViewOrderInputSmallConfirmationDORMELIA : obmeno.ui.ViewOrderInputSmallConfirmation
	{
		#region Constructors & Deconstructor
		public ViewOrderInputSmallConfirmationDORMELIA() {
		}
		public ViewOrderInputSmallConfirmationDORMELIA(int a_X,int a_Y) : base(a_X,a_Y)  {
		}
		#endregion
		#region Dispose
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		}
		#endregion
	}
}
