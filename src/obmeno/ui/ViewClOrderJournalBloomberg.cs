/*
 * Shows the client order journal for the logged-on user. initializeUI puts a journal filter on the
 * inherited grid, scoped to the managed AE and Cacc values, and then runs the refresh task. That
 * task loads the day's orders from the database into the grid. Later refreshes from the base book
 * reuse the same task, and journal-membership checks are answered by the same filter instance.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using lib.data;
using obmeno.info;

namespace obmeno.ui
{
	public class ViewClOrderJournalBloomberg : ViewClOrderBook
	{
		/// <summary>
		/// Created in initializeUI, and isJournalOrder reads it, so it is null until initializeUI
		/// has run.
		/// </summary>
		private obmeno.streaming.ClOrderJournalFilter journalFilter;

		private UITaskAction uiTaskAction1;
		private UITaskAction taskRefresh;

		private System.ComponentModel.IContainer components;

		public ViewClOrderJournalBloomberg()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.uiTaskAction1 = new lib.ui.form.UITaskAction(this.components);
			this.taskRefresh = new lib.ui.form.UITaskAction(this.components);
			this.SuspendLayout();
			this.viewData.Size = new System.Drawing.Size(908, 288);
			this.viewData.RowClick += new System.Windows.Forms.MouseEventHandler(this.viewData_RowClick);
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
				this.uiTaskAction1,
				this.taskRefresh});
			// 
			// uiTaskAction1
			// 
			this.uiTaskAction1.enabled = false;
			// 
			// taskRefresh
			// 
			this.taskRefresh.imageName = "search.ico";
			this.taskRefresh.toolTipText = "=Btn.Refresh";
			this.taskRefresh.ActionPerformed += new System.EventHandler(this.taskRefresh_ActionPerformed);
			// 
			// ViewClOrderJournal
			// 
			this.Controls.AddRange(new Control[] {
																							 this.viewData});
			this.Name = "ViewClOrderJournal";
			this.Size = new System.Drawing.Size(908, 288);
			this.ResumeLayout(false);

		}

		#endregion

		private void taskRefresh_ActionPerformed(object sender, System.EventArgs e)
		{
			// The "today" parameter comes from the server clock, not the local one, so every
			// client queries the same date.
			ParameterRow args = new ParameterRow();
			args.addParameter("user",ClientInfo.CurrentLogonUser);
			args.addParameter("today",ClientLib.getServerSysDate());
			DataTable table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClOrderJournal.GetOrders",args);
			// Replaces the grid's whole table instead of merging rows into it.
			viewData.dataTable = table;
		}

		public override void initializeUI()
		{
			base.initializeUI();

			journalFilter = new obmeno.streaming.ClOrderJournalFilter();
			journalFilter.setManagedAE(MTSClientInfo.getManagedAE());
			journalFilter.setManagedCacc(MTSClientInfo.getManagedCacc());

			// Attached before the first refresh below, so the grid already holds the filter when
			// the first table is assigned.
			viewData.setFilter(journalFilter);
			
			this.performTask(taskRefresh);
		}

		/// <summary>
		/// Base-class refresh hook; it reruns the same query task as the toolbar button.
		/// </summary>
		protected override void refreshBook()
		{
			this.performTask(taskRefresh);
		}

		protected override bool isJournalOrder(System.Data.DataRow a_row)
		{
			return journalFilter.isJournalOrder(a_row);
		}

		/// <summary>
		/// Settings pass straight through, so their format is owned by viewData.
		/// </summary>
		public override string getMiscSettings()
		{
			return viewData.getMiscSettings();
		}

		public override void setMiscSettings(string a_setting)
		{
			viewData.setMiscSettings(a_setting);
		}

		private void viewData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
	}
}
