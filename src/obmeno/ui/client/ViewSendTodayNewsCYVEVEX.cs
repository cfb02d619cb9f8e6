/*
 * A form view on UIControlFormView whose constructor calls a private init method rather than
 * InitializeComponent. It has handlers for an all-users checkbox, adding and deleting clients,
 * adding a group, refreshing and deleting news, and the after-clear and after-save events of a
 * dataset control. btnAddClient_Click is protected virtual, so a derived view can replace how
 * clients are added.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.data;
using lib.dialog;
using lib.ui;
using lib.ui.appform;
using lib.ui.widget;
using Janus.Windows.GridEX;
using obmeno.ui.client;

namespace obmeno.ui.client
{
	public class ViewSendTodayNewsCYVEVEX : UIControlFormView
	{
		public ViewSendTodayNewsCYVEVEX()
		{
			init();
		}

		private void init()
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// CheckedChanged fires on each change of Checked, whether from a click or from code.
		/// </summary>
		private void checkAllUsers_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Protected and virtual, so subclasses can override the click handling; an override that
		/// also wants this behaviour must call base.btnAddClient_Click.
		/// </summary>
		protected virtual void btnAddClient_Click(object sender, EventArgs e)
		{
		}

		private void btnDeleteClient_Click(object sender, EventArgs e)
		{
		}

		private void btnAddGroup_Click(object sender, EventArgs e)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private void uiControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void btnRefreshNews_Click(object sender, EventArgs e)
		{
		}

		public override void initializeUI()
		{
		}

		private void btnDeleteNews_Click(object sender, EventArgs e)
		{
		}
	}
}
