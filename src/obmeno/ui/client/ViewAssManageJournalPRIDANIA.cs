/*
 * A form view on UIFunctionFormView with handlers for grid mouse-down, refresh, filter and setting
 * actions. A FormattingRow handler receives Janus GridEX RowLoadEventArgs for each row. It
 * overrides the base class's getMiscSettings and setMiscSettings, which pass the view's settings
 * out and back in as one string.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.cmm;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using lib.data;
using lib.client;
using lib.dialog;
using lib.util;
using obmeno.pricefeed;
using obmeno.ui.Exp.Common;

namespace obmeno.ui.client
{
	public class ViewAssManageJournalPRIDANIA : UIFunctionFormView
	{
		public ViewAssManageJournalPRIDANIA()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		public override void initializeUI()
		{
		}

		/// <summary>
		/// MouseDown fires on the press, before any click event, and MouseEventArgs gives the
		/// button and position within the grid.
		/// </summary>
		private void gridData_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void taskRefresh_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void taskFilter_ActionPerformed(object sender, EventArgs e)
		{
		}

		public override void setMiscSettings(string a_setting)
		{
		}

		public override string getMiscSettings()
		{
			return null;
		}

		private void taskSetting_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void setSettingEffective()
		{
		}

		/// <summary>
		/// RowLoadEventArgs carries the row being loaded, so anything set here applies to that row
		/// alone.
		/// </summary>
		private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}
	}
}
