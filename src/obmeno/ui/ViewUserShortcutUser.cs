/*
 * Grid editor for the current user's shortcut rows. Opening filters rows by the user id, and new
 * rows are stamped with it. After a save or a delete the matching shortcut list is reloaded, so
 * the in-memory copy follows the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.util;
using lib.util.financial;
using lib.data;
using lib.ui;
using Dapfor.Win32;
using lib.core;
using lib_util;
using Janus.Windows.EditControls;
using obmeno.order;
using lib.ui.appform;
using bsmart.common;

#pragma warning disable 108

namespace obmeno.ui
{
	public class ViewUserShortcutUser : UIControlFormView
	{
		public ViewUserShortcutUser()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewUserShortcutUser
			// 
			this.Name = "ViewUserShortcutUser";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnAdd_Click(System.Object sender, System.EventArgs e)
		{
			// New rows are made with "COMSTOCK01" and tagged with the current user id, and
			// su_product is the column passed along with the row.
			DataRow l_row = gridData.CurrentTable.Global.NewRow("COMSTOCK01");
			l_row["su_user_id"] = bsmart.management.NMIPUtilities.user_id;
			addGridDaraRow(l_row, "su_product");
		}

		private void datasetControl_DataSetOpenBefore( object sender, UIDataSetControlDataSetCancelEventArgs e )
		{
			// Setting the filter before the data set opens limits the loaded rows to the current
			// user.
			filter.setValue("su_user_id", bsmart.management.NMIPUtilities.user_id);
		}

		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			// Saves and deletes both reload the user's shortcuts, so either path leaves the cached
			// list in step with the stored rows.
			win.mw.mgr.ShortCut.reloadCorrespondingMetastockShortcut(bsmart.management.NMIPUtilities.user_id);
		}

		private void gridData_RecordsDeleted(object sender, EventArgs e)
		{
			win.mw.mgr.ShortCut.reloadCorrespondingMetastockShortcut(bsmart.management.NMIPUtilities.user_id);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			deleteGridSelectedData("delete");
		}
	}
}
