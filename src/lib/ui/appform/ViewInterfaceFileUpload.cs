using System;
using System.ComponentModel;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// The interface file upload screen: the site's interface files (_grid), read again every
	/// minute by its polling timer (_timer) while the screen is open, so that files processed by
	/// others show their new state.
	/// </summary>
	public class ViewInterfaceFileUpload : UIViewInterfaceFile
	{
		#region fields
		protected IContainer components = new Container();
		protected UITimer _timer;
		protected UIGrid _grid;
		#endregion

		public ViewInterfaceFileUpload()
		{
			_grid = gridFiles;
			_timer = new UITimer(components);
			_timer.Interval = 60000;
			_timer.Tick += new EventHandler(_timer_Tick);
		}

		public override void initializeUI()
		{
			base.initializeUI();
			_timer.setEnable(true);
		}

		private void _timer_Tick(object sender, EventArgs e)
		{
			refreshFiles();
		}
	}
}
