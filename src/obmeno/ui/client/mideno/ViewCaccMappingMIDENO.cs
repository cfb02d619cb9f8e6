/*
 * Edits account mappings: the current row of datasetControl holds the account, and gridSrc shows
 * that account's saved mapping rows. After each open, save and delete, the grid is reloaded for
 * the current account. The FieldRelationCollection built while loading is kept in
 * gridSrc.UserData. Before a save, the typed account id is written to the row and related fields
 * are synced through those relations. The mapping text is then checked against two patterns, and
 * the save is cancelled if the check fails.
 */
using System;
using System.Windows.Forms;
using System.Data;
using lib.util;
using Janus.Windows.GridEX;
using obmeno.ui;
using lib.ui.control;
using lib.ui.appform;
using mts.component;
using lib.ui.common;
using lib.data;

namespace obmeno.ui.client.mideno
{
	public partial class ViewCaccMappingMIDENO : UIControlFormView
	{
		#region Constructor

		public ViewCaccMappingMIDENO()
			: base()
		{
			Init();
		}
		#endregion

		#region Private method

		/// <summary>
		/// The saved mapping rows of the account; each row's fields are related to the master row of
		/// the same account, so what is edited in the grid is saved with it.
		/// </summary>
		private DataTable GetCaccMappingTable(string a_cacc_acc_id)
        {
            ParameterRow l_conditions = new ParameterRow();
            l_conditions.addParameter(Data.FIELD_ACC_ID, a_cacc_acc_id);
            DataTable l_ret_table = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewCaccMappingMIDENO.GetCaccMapping", l_conditions);
            FieldRelationCollection l_relations = new FieldRelationCollection();
            DataRow l_master = this.datasetControl.CurrentDataRow;
            // A deleted master row has no current values to relate to, so for a deleted account
            // the table is returned with an empty relation set.
            if (l_master != null && l_master.RowState != DataRowState.Deleted)
            {
                foreach (DataRow l_row in l_ret_table.Rows)
                {
                    foreach (DataColumn l_column in l_ret_table.Columns)
                    {
                        // The account id column is left out, and only columns the master row also
                        // has are related, giving one relation per mapping row and shared column.
                        if (l_column.ColumnName != Data.FIELD_ACC_ID && l_master.Table.Columns.Contains(l_column.ColumnName))
                        {
                            l_relations.Add(new FieldRelation(l_row, l_column.ColumnName, l_master, l_column.ColumnName));
                        }
                    }
                }
            }
            // Stored on the grid so that datasetControl_DataSetSaveBefore can reach the relations
            // without reloading the table.
            gridSrc.UserData = l_relations;
            return l_ret_table;
		}

		private void Init()
		{
			this.TaskCode = Data.TASK_V_CACC_MAPPING;
			this.InitializeComponent();
			initAppAuth();
		}
		#endregion

		#region Grid Detail
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			refresh_GridDetail();
		}

		private void refresh_GridDetail()
		{
			DataRow l_row = null;
			if (this.datasetControl.CurrentDataRow != null)
			{
				if (this.datasetControl.CurrentRowState == DataRowState.Deleted)
				{
					// A deleted row's current values cannot be read, so the account id is taken
					// from its Original version.
					gridSrc.SetDataBinding(GetCaccMappingTable(lib.util.DataUtil.getColValueString(this.datasetControl.CurrentDataRow, Data.FIELD_ACC_ID, DataRowVersion.Original)), "");
					l_row = lib.util.DataUtil.getFirstDataRow(gridSrc);
					gridSrc.ClearSelection();

					ForeignFields.ClearDataSource(this.datasetControl.CurrentDataRow);
				}
				else
				{
					// A newly added row has no saved mappings yet, so the grid keeps its current
					// binding.
					if (this.datasetControl.CurrentRowState != DataRowState.Added)
					{
						gridSrc.SetDataBinding(GetCaccMappingTable(lib.util.DataUtil.getColValueString(this.datasetControl.CurrentDataRow, Data.FIELD_ACC_ID)), "");
						l_row = lib.util.DataUtil.getFirstDataRow(gridSrc);
						gridSrc.ClearSelection();
					}
				}
			}
			// The grid is marked dirty only when a mapping row was loaded.
			if (l_row != null)
				gridSrc.CurrentCellDirty = true;
		}

		#endregion

		#region DataSetControl



		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			refresh_GridDetail();
		}



		#endregion

		public override void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			this.datasetControl.DataSet_Create_data();
			txtCacc_Acc_Id.Select();
		}

		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			//sync the detail's fields before save
			// the account typed reaches the row, as it does before an open
			foreach (Binding l_binding in txtCacc_Acc_Id.DataBindings)
				l_binding.WriteValue();
			FieldRelationCollection fieldRelationCol = gridSrc.UserData as FieldRelationCollection;
			if (fieldRelationCol != null)
				ForeignFields.SyncDataRow(fieldRelationCol);
			DataRow l_row = this.datasetControl.CurrentDataRow;
			// Deleted rows skip the check, and any other row whose "mapping" value fails
			// checkValid_Wildcard stops the save with a warning.
			if (l_row != null && l_row.RowState != DataRowState.Deleted && !checkValid_Wildcard(lib.util.DataUtil.getColValueString(l_row, "mapping")))
			{
				MessageBox.Show(this, lib.info.ClientInfo.msg("Msg.InvalidMapping"), lib.info.ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}


		bool checkValid_Wildcard(string a_src)
		{
			// The first pattern accepts up to ten digits, such as "12345". The second accepts
			// exactly five groups, each made of "*&" followed by three digits or hyphens, such as
			// "*&123*&4-5*&---*&000*&999".
			string[] l_valid_patterns = { @"^[0-9]{0,10}$", @"^(\*&[0-9-]{3})(\*&[0-9-]{3})(\*&[0-9-]{3})(\*&[0-9-]{3})(\*&[0-9-]{3})$" };
			return lib.util.ValueDisplayConverter.IfValueIn(a_src, l_valid_patterns);
		}

		#region override tbControlStrip Save/Delete

		public override void tbSave_ActionPerformed(object sender, EventArgs e)
		{
			base.tbSave_ActionPerformed(sender, e);
		}

		public override void tbDelete_ActionPerformed(object sender, EventArgs e)
		{
			base.tbDelete_ActionPerformed(sender, e);
		}
		#endregion

		private void datasetControl_DataSetDeleteAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			refresh_GridDetail();
		}

		/// <summary>The account id is the key typed above the grid: its cell is not edited.</summary>
		private void gridSrc_EditingCell(object sender, EditingCellEventArgs e)
		{
			e.Cancel = e.Column.Key == Data.FIELD_ACC_ID;
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.initializeControls();
		}
		#endregion
	}
}
