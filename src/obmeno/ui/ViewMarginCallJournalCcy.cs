// 20140520 [20241] new class to support the ccy interface for view margin call journal
using System.Windows;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using lib.util;
using lib.util.thread;
using lib.rpc;
using lib.data;
using lib.data.garteto.master;
using lib.ui;
using lib.ui.about;
using lib.ui.appform;
using lib.ui.report;
using lib.data.ui;
using lib.ui.events;
using lib.ui.form;
using lib.ui.grid;
using lib.ui.task;

using obmeno.ui.report;
using obmeno.ui.task;
using lib.report.designer;

namespace obmeno.ui
{
	/// <summary>
	/// Margin call journal screen that keeps the base behaviour and only adjusts task visibility,
	/// the refresh task and the grid layout after base setup.
	/// </summary>
	public class ViewMarginCallJournalCcy : ViewMarginCallJournal
	{
		public ViewMarginCallJournalCcy()
			:base()
		{ }
		public override void initializeUI()
		{
			base.initializeUI();

			// Removing these configuration keys stops the filter task from being enabled or hidden
			// by saved settings, so it stays available.
			taskFilter.Configurations.Remove("TASKENABLED"); // the task is always on
			taskFilter.Configurations.Remove("TASKVISIBLE");

			taskRefresh.GroupName = Resources.TaskGroupView;
			// Refresh is forced on regardless of filter state, under the view task group.
			taskRefresh.Enabled = true; // always enabled

			// Grid setup is wrapped in Begin/EndInitialize so designer changes apply as one batch.
			viewData.BeginInitialize();
			InitializeComponent();
			viewData.EndInitialize();

			// Set after EndInitialize so the position is not overwritten by the initialisation
			// pass.
			viewData.RefreshButtonPosition = GridPosition.RightTop;

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ }
		#endregion
	}
}
