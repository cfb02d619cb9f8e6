/*
 * Grid-based detail view for IPO application rows. It exposes the grid and helpers to select all
 * rows, clear the data source and read the selection. It supplies ViewProductIPOAppDetailInput as
 * its input view. Deleting goes through an override that detaches the grid's DeletingRecords
 * handler around the base delete.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;


using lib.ui;
using lib.ui.app;
using lib.ui.control;
using lib.ui.appform;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;
using lib.exception;

namespace obmeno.ui.view
{
	public class ViewProductIPOAppDetail : UIDetailInputView
	{
		public ViewProductIPOAppDetail()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Hooks the overriding delete handler onto btnDelete after the base setup.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			btnDelete.Click += new EventHandler(btnDelete_Click);
		}

		/// <summary>
		/// With an empty grid nothing happens. Otherwise DeletingRecords is removed so
		/// gridData_DeletingRecords does not run during the base delete, then re-added. If the
		/// delete throws, the error is shown and the handler is re-added when the grid exists.
		/// </summary>
		protected override void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.grid.GetRows().Length > 0)
				{
					this.grid.DeletingRecords -= this.gridData_DeletingRecords;
					base.btnDelete_Click(sender, e);
					this.grid.DeletingRecords += this.gridData_DeletingRecords;
				}
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(ex);
				if (this.grid != null)
					this.grid.DeletingRecords += this.gridData_DeletingRecords;
			}
		}

		public void retrieveIPOInfo(string a_ipo_id)
		{
			try
			{
			}
			catch (AppException ex)
			{
				MsgBox.ShowError(ex.errorMessage, ex);
			}
			catch (Exception ex2)
			{
				MsgBox.ShowError(ex2);
			}
		}

		public void retrieveApp(string a_cacc_id, DateTime a_from_time)
		{
			try
			{
			}
			catch (AppException ex)
			{
				MsgBox.ShowError(ex.errorMessage, ex);
			}
			catch (Exception ex2)
			{
				MsgBox.ShowError(ex2);
			}
		}

		/// <summary>
		/// Returns a new IPOInfo on each call, unrelated to the grid contents.
		/// </summary>
		public IPOInfo getIPOInfo()
		{
			return new IPOInfo();
		}

		protected override UIDetailDataRowInputView createInputView()
		{
			return new ViewProductIPOAppDetailInput();
		}


		/// <summary>
		/// Create any fields
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewProductIPOAppDetail
			// 
			this.ResumeLayout(false);
		}
		#region Event Handler
		private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
		}
		/// <summary>
		/// Exposes gridData; btnDelete_Click uses it to attach and detach handlers.
		/// </summary>
		public UIGrid grid
		{
			get { return gridData; }
		}
		/// <summary>Selects every application row of the grid.</summary>
		public void selectAllRows()
		{
			// Multi-select is switched on before SelectAll and stays on afterwards.
			gridData.MultiSelect = true;
			gridData.SelectAll();
		}
		/// <summary>Empties the application rows of the view's data source.</summary>
		public void clear()
		{
			// Does nothing when no data source is set.
			if (dataSource != null)
			{
				dataSource.Clear();
			}
		}
		/// <summary>The application rows selected in the grid (the current row when none is).</summary>
		public System.Data.DataRow[] getSelectedRows()
		{
			return gridData.getSelectedRows();
		}
		private void gridData_DeletingRecords(object sender, CancelEventArgs e)
		{
		}
		private void ViewProductIPOAppDetail_Load(object sender, EventArgs e)
		{
		}

		public void addClientAccIdBrokerRemark()
		{
		}

		private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
		}
		public void changeStatus()
		{
		}

		#endregion
		public void postPendingResult()
		{
		}
	}
}
