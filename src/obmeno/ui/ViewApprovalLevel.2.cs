/*
 * Edits an approval level by linking it to entries from the CHECK_HIER_APPROVAL list shown in
 * checkApprove. Each link is an AppLvlStruct row holding the entry's agg_id and agg_descr plus the
 * apl_lvl from the first row of the form's main table. The > button links the selected entry and
 * the < button marks the rows of ticked entries Deleted. Select All either rebuilds the links for
 * every entry or removes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.ui.appform;
using lib.data;
using lib.Util;
using lib.ui.form;
using lib.ui;

namespace obmeno.ui
{
	public class ViewApprovalLevel : UIControlFormView
	{
		public ViewApprovalLevel()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAddLimit = new UIButton();
			this.btnDeleteLimit = new UIButton();
			this.checkApprove = new UIGridBox();
			this.cbApproveAll = new UICheckBox();
			this.UIGroupBox1 = new System.Windows.Forms.GroupBox();
			this.UIGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkApprove.DataSource)).BeginInit();
			this.SuspendLayout();

			// init
			this.Name = "ViewApprovalLevel";
			this.frilCode.Code = "UINFO:APPLEV:CODE";
			this.frilCode.TabStop = false;
			this.frilDescr.ValidateCaption = "Descr";

			this.checkApprove.Location = new System.Drawing.Point(54, 53);
			this.checkApprove.Size = new System.Drawing.Size(200, 100);
			this.checkApprove.DataField = "";
			this.checkApprove.Bind(obmeno.ui.AppQueries.CHECK_HIER_APPROVAL, "Check Approval", "Check Approval", "apl_desk");
			this.checkApprove.TableId = "UACTIVITY";
			this.checkApprove.UIAlias = "UACTIVITY:APPROVAL";

			this.btnAddLimit.Location = new System.Drawing.Point(262, 54);
			this.btnAddLimit.Size = new System.Drawing.Size(30, 30);
			this.btnAddLimit.Text = ">";
			this.btnAddLimit.Click += new System.EventHandler(this.btnAddLimit_Click);
			this.btnDeleteLimit.Location = new System.Drawing.Point(262, 90);
			this.btnDeleteLimit.Size = new System.Drawing.Size(30, 30);
			this.btnDeleteLimit.Text = "<";
			this.btnDeleteLimit.Click += new System.EventHandler(this.btnDeleteLimit_Click);

			this.cbApproveAll.Location = new System.Drawing.Point(140, 150);
			this.cbApproveAll.Name = "cbApproveAll";
			this.cbApproveAll.Text = "Select All";
			this.cbApproveAll.CheckedChanged += new System.EventHandler(this.cbApproveAll_CheckedChanged);
			this.cbApproveAll.ThreeState = false;
			this.UIGroupBox1.Controls.Add(this.cbApproveAll);
			this.Controls.Add(this.btnAddLimit);
			this.Controls.Add(this.btnDeleteLimit);
			this.Controls.Add(this.UIGroupBox1);
			this.Controls.Add(this.checkApprove);
			((System.ComponentModel.ISupportInitialize)(this.checkApprove.DataSource)).EndInit();
			this.UIGroupBox1.ResumeLayout(false);
			this.UIGroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

			checkApprove.Dock = System.Windows.Forms.DockStyle.Fill;
		}
		#endregion

		private UIButton btnAddLimit;
		private UIButton btnDeleteLimit;
		private UIGridBox checkApprove;
		private UICheckBox cbApproveAll;
		private System.Windows.Forms.GroupBox UIGroupBox1;

		private void btnAddLimit_Click(object sender, EventArgs e)
		{
			if (checkApprove.SelectedItem == null)
				return;
			DataRow row = dataset.Tables["AppLvlStruct"].NewRow();
			// Needs an item to be selected in the list; if none is selected no row is added.
			row["apl_agg_id"] = ((DataRowView)checkApprove.SelectedItem).Row["agg_id"].ToString();
			row["apl_desk"] = ((DataRowView)checkApprove.SelectedItem).Row["agg_descr"].ToString();
			// The main table must hold at least one row here, since its first row supplies the
			// level.
			row["apl_lvl"] = datasetControl.DataTable.Rows[0]["apl_lvl"];
			dataset.Tables["AppLvlStruct"].Rows.Add(row);
		}

		private void btnDeleteLimit_Click(object sender, EventArgs e)
		{
			// Pumps pending window messages before the tick states are read.
			System.Windows.Forms.Application.DoEvents();

			for (int i = 0; i < checkApprove.Items.Count; i++)
			{
				if (checkApprove.GetChecked(i))
				{
					DataRow rRow = ((DataRowView)checkApprove.Items[i]).Row;
					// Single quotes in agg_id are doubled so the filter literal stays valid: ab'c
					// becomes 'ab''c'. Only the first matching row is marked Deleted.
					DataRow[] rows = this.dataset.Tables["AppLvlStruct"].Select("apl_agg_id = '" + rRow["agg_id"].ToString().Replace("'", "''") + "'");
					if (rows.Length > 0)
					{
						rows[0].Delete();
					}
				}
			}
		}

		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			DataTable dt = (DataTable)datasetControl.DataSet.Tables["AppLvlStruct"];
			foreach (DataRow row in dt.Select())
			{
				if (row.RowState == DataRowState.Deleted)
					datasetControl.DeleteRow(row);
			}
		}

		private void cbApproveAll_CheckedChanged(object sender, EventArgs e)
		{
			if (cbApproveAll.Checked)
			{
				// Select All first deletes the existing rows and then adds one row per list item, so no
				// duplicates are left.
				foreach (DataRow oldRow in this.dataset.Tables["AppLvlStruct"].Select())
					oldRow.Delete();
				// A failure for one entry is swallowed by the empty catch, and the loop goes on
				// with the next entry.
				for (int i = 0; i < checkApprove.Items.Count; i++)
				{
					try
					{
						checkApprove.SetChecked(i, true);

						DataRow row = dataset.Tables["AppLvlStruct"].NewRow();
						row["apl_agg_id"] = ((DataRowView)checkApprove.Items[i]).Row["agg_id"].ToString();
						row["apl_desk"] = ((DataRowView)checkApprove.Items[i]).Row["agg_descr"].ToString();
						row["apl_lvl"] = datasetControl.DataTable.Rows[0]["apl_lvl"];
						dataset.Tables["AppLvlStruct"].Rows.Add(row);
					}
					catch { }
				}
			}
			else
			{
				// Clearing the box unticks each entry and deletes its first matching row; rows
				// whose agg_id matches no entry in the list stay.
				for (int i = 0; i < checkApprove.Items.Count; i++)
				{
					try
					{
						DataRow rRow = ((DataRowView)checkApprove.Items[i]).Row;
						checkApprove.SetChecked(i, false);

						DataRow[] rows = this.dataset.Tables["AppLvlStruct"].Select("apl_agg_id = '" + rRow["agg_id"].ToString().Replace("'", "''") + "'");
						if (rows.Length > 0)
						{
							rows[0].Delete();
						}
					}
					catch { }
				}
			}
		}
	} //end class ViewApprovalLevel
} //end namespace
