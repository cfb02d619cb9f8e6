/*
 * Client position view built on obmeno.ui.ViewClientPosition, adding nothing beyond its empty
 * setup call and pass-through Dispose.
 */
namespace obmeno.ui.client
{
	public class ViewClientPositionWELREVIA : obmeno.ui.ViewClientPosition
	{
		public ViewClientPositionWELREVIA()
			: base()
		{
			InitializeComponent();
		}

		#region - Class -
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
		#endregion
	}
}
