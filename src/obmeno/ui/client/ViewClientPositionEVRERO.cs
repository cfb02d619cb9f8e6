/*
 * Client position view built on obmeno.ui.ViewClientPosition. It overrides form setup to set the
 * view's Tag and overrides the info class lookup to return null.
 */
using lib.ui;
using lib.core;
using lib.util;
using lib.client;
using obmeno.ui;

using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui.client
{
	public class ViewClientPositionEVRERO : obmeno.ui.ViewClientPosition
	{
		public ViewClientPositionEVRERO()
			: base()
		{
			InitializeComponent();
		}

		#region - override -
		public override void initializeUIForm()
		{
			initialize();
			// Set after initialize(). The three entries are the grid's filter row button text, the
			// name client_position_form, and an empty string.
			this.Tag = new string[] { this.gridList.FilterRowButtonText, "client_position_form", string.Empty };
		}

		protected override string findInfoClassName()
		{
			return null;
		}

		#endregion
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
