/*
 * A view whose shown behaviour is forwarding Dispose to its base. retrieveClientAcc accepts a
 * client account id and has an empty body.
 */
using System.Runtime.CompilerServices;
using Janus.Windows.GridEX;
using lib.ui.control;

namespace obmeno.ui
{
	public class ViewClientAccTradeAllocInfo: lib.ui.control.UIView
	{
		public ViewClientAccTradeAllocInfo()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}

		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void retrieveClientAcc(string a_cacc_id)
		{
		}

		#endregion
	}
}
