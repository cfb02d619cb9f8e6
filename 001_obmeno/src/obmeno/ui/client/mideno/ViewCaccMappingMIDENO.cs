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

		private DataTable GetCaccMappingTable(string a_cacc_acc_id)
        {
            DataTable l_ret_table = null;

            return l_ret_table;
		}

		/// <summary>
		/// TaskCode is set before initAppAuth, which checks permissions against this task.
		/// </summary>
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
		}

		/// <summary>
		/// Rebinds the detail grid to the mapping rows of the current account. For a new row
		/// nothing is loaded, because it has not been saved yet.
		/// </summary>
		private void refresh_GridDetail()
		{
			DataRow l_row = null;
			if (this.datasetControl.CurrentDataRow != null)
			{
				// A deleted row can only be read through its Original version, so the account id
				// is taken from that version.
				if (this.datasetControl.CurrentRowState == DataRowState.Deleted)
				{
					gridSrc.SetDataBinding(GetCaccMappingTable(lib.util.DataUtil.getColValueString(this.datasetControl.CurrentDataRow, Data.FIELD_ACC_ID, DataRowVersion.Original)), "");
					l_row = lib.util.DataUtil.getFirstDataRow(gridSrc);
					gridSrc.ClearSelection();

					// The foreign fields of the deleted row are cleared so they cannot be synced
					// into a save later.
					ForeignFields.ClearDataSource(this.datasetControl.CurrentDataRow);
				}
				else
				{
					if (this.datasetControl.CurrentRowState != DataRowState.Added)
					{
						gridSrc.SetDataBinding(GetCaccMappingTable(lib.util.DataUtil.getColValueString(this.datasetControl.CurrentDataRow, Data.FIELD_ACC_ID)), "");
						l_row = lib.util.DataUtil.getFirstDataRow(gridSrc);
						gridSrc.ClearSelection();
					}
				}
			}
			// The grid is marked dirty only when the reload returned at least one row.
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

		private void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			this.datasetControl.DataSet_Create_data();
			txtCacc_Acc_Id.Select();
		}

		/// <summary>
		/// The detail grid fields are copied into the master row before save, so edits still held
		/// in the grid are saved too.
		/// </summary>
		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			//sync the detail's fields before save
			FieldRelationCollection fieldRelationCol = gridSrc.UserData as FieldRelationCollection;
			if (fieldRelationCol != null)
				ForeignFields.SyncDataRow(fieldRelationCol);
		}


		/// <summary>
		/// Accepts either up to ten digits (empty is allowed) or five groups, each being "*&amp;"
		/// followed by three characters from digits and '-'.
		/// </summary>
		bool checkValid_Wildcard(string a_src)
		{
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
		}

		private void gridSrc_EditingCell(object sender, EditingCellEventArgs e)
		{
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
