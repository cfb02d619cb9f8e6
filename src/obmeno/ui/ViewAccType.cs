/*
 * Edits an account type: check boxes and ratio fields bind to accType columns, and the
 * uiGrid_CashRatio grid shows the AccTypStruct rows, with the account-type key column hidden and
 * acctyp_str defaulting to BT. Rows added through btnAddLimit_Click, and rows found in the Added
 * state after a load, get the account type held in the form cache under acctype_acc_typ. After a
 * save the data is re-read, but only when the duplicate check on accTypStruct_amt_typ returns no
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.ui.appform;
using lib.data;
using lib.Util;

namespace obmeno.ui
{
	public partial class ViewAccType : UIControlFormView
	{
		public ViewAccType()
		{
			InitializeComponent();
			init();
		}

		private void init()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.uiGrid_CashRatio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid_CashRatio.DataSource)).BeginInit();
			this.SuspendLayout();

			// init
			this.Name = "ViewAccType";
			this.Text = "Acc Type";

			this.datasetControl.ShowInitialOrder = false;
			this.datasetControl.DataSetSaveAfter += this.datasetControl_DataSetSaveAfter;
			this.datasetControl.DataSetOpenAfter += this.datasetControl_DataSetOpenAfter;
			this.datasetControl.DataSetClearAfter += this.datasetControl_DataSetClearAfter;

			this.frilCode.Code = "ACCTYP";
			this.frilCode.TabStop = false;
			this.frilDescr.TabStop = false;
			this.frilDescr.ValidateCaption = "Descr";

			this.checkBox_IsPay.Text = "Is Pay";
			this.checkBox_IsPay.DataField = "accType_is_pay";
			this.checkBox_ArBalanceCheck.Text = "Ar Check";
			this.checkBox_ArBalanceCheck.DataField = "accType_ar_bal_check";
			this.checkBox_BlockIfAROverdue.Text = "Block If AR Overdue";
			this.checkBox_BlockIfAROverdue.DataField = "accType_block_if_ar_overdue";
			this.checkBox_GenCurrbal.DataField = "accType_gen_currbal";
			this.checkBox_DealingAllowed.DataField = "accType_dealing_allowed";
			this.checkBox_ShowPnl.DataField = "accType_show_pnl";
			this.percentEdit_Haircut.DataField = "acctype_haircut";
			this.checkBox_CashRatio.DataField = "acctype_ratio_after_cash";
			this.numericEdit_CashRatio.DataField = "acctype_ratio";
			this.numericEdit_MarginRatio.DataField = "accType_ratio_after_margin";

			this.labelItem4.Text = "Cash/Sec %";
			this.labelItem5.Text = "Haircut %";
			this.labelItem6.Text = "Sum %";
			this.labelItem7.Text = "Margin %";

			this.labelItem4.Location = new System.Drawing.Point(0, 30);
			this.labelItem5.Location = new System.Drawing.Point(100, 30);
			this.labelItem6.Location = new System.Drawing.Point(200, 30);
			this.labelItem7.Location = new System.Drawing.Point(300, 30);

			this.numericEdit_CashRatio.Location = new System.Drawing.Point(0, 45);
			this.percentEdit_Haircut.Location = new System.Drawing.Point(100, 45);
			this.checkBox_CashRatio.Location = new System.Drawing.Point(200, 45);
			this.numericEdit_MarginRatio.Location = new System.Drawing.Point(300, 45);

			this.numericEdit_CashRatio.Size = new System.Drawing.Size(70, 20);
			this.percentEdit_Haircut.Size = new System.Drawing.Size(70, 20);
			this.checkBox_CashRatio.Text = "";
			this.numericEdit_MarginRatio.Size = new System.Drawing.Size(70, 20);
			this.numericEdit_MarginRatio.EditMasks.Add("P");
			this.numericEdit_MarginRatio.FormatMaskInfo = lib.ui.control.FormatMaskInfo.repeat2M;
			this.numericEdit_MarginRatio.DataType = typeof(double);
			this.numericEdit_MarginRatio.DataFormat = "percentage";

			this.uiGrid_CashRatio.RootTable.Columns["acctyp_str"].DefaultValue = "BT";

			//--Grid Init
			uiGrid_CashRatio.RootTable.Columns["accTypStruct_acc_typ"].Visible = false;
			uiGrid_CashRatio.RootTable.Columns["acctyp_str"].VisibleInColumnChooser = false;
			this.uiGrid_CashRatio.RootTable.Columns["instr_instr_id_text"].Width = 125;

			// layout
			ViewAccType ctxt = this;
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_IsPay)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_ArBalanceCheck)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_BlockIfAROverdue)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_GenCurrbal)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_DealingAllowed)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.checkBox_ShowPnl)), true);
            ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.labelItem11)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.labelItem4)), true);
			ctxt.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(ctxt.uiGrid_CashRatio)), true);

			ctxt.uiGrid_CashRatio.Dock = System.Windows.Forms.DockStyle.Fill;

			((System.ComponentModel.ISupportInitialize)(this.uiGrid_CashRatio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGrid_CashRatio.DataSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs after a load; only newly added AccTypStruct rows are stamped with the cached account
		/// type and the BT amount type.
		/// </summary>
		private void datasetControl_DataSetOpenAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			DataTable dt = (DataTable)datasetControl.DataSet.Tables["AccTypStruct"];
			foreach (DataRow row in dt.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					datasetControl.DeleteRow(row);
				}
			}
			// BT is looked up once from the AMTTYP cache entry; its Id fills the key column and
			// its Text the display column of each added row.
			AmtType amtType = (AmtType)lib.util.DSCCache.getDsccEntry("AMTTYP").MapValue("BT");
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Rows loaded from storage keep their own key; only added rows take the cached
				// account type.
				if (dt.Rows[i].RowState != DataRowState.Added)
					continue;
				dt.Rows[i]["accTypStruct_acc_typ"] = lib.ui.form.FormViewBase.CCache.get("acctype_acc_typ");
				dt.Rows[i]["accTypStruct_amt_typ"] = amtType.Id;
				dt.Rows[i]["accTypStruct_amt_typ_text"] = amtType.Text;
			}
		}

		private void btnAddLimit_Click(object sender, EventArgs e)
		{
			// The new row is keyed to the cached account type and the BT amount type; Rows.Add
			// leaves it in the Added state.
			DataRow row = dataset.Tables["AccTypStruct"].NewRow();
			row["accTypStruct_acc_typ"] = lib.ui.form.FormViewBase.CCache.get("acctype_acc_typ");
			row["accTypStruct_amt_typ"] = new AmtType("BT").Id;
			dataset.Tables["AccTypStruct"].Rows.Add(row);
		}

		private void btnDeleteLimit_Click(object sender, EventArgs e)
		{
			// Each checked item is a DataRowView, and its underlying table row is the one deleted.
			object[] o = uiGrid_CashRatio.GetCheckedItems();
			for (int i = 0; i < o.Length; i++)
			{
				// Delete marks rows as Deleted, so the save sends the removal.
				DataRow row = (DataRow)((DataRowView)o[i]).Row;
				if (row != null)
					{
					row.Delete();
				}
			}
		}

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
            // A non-null message returns here, so the edited rows stay on screen instead of being
            // replaced by Retrieve.
            string msg = checkDuplicateKeyFields(dataset.Tables["AccTypStruct"], new string[] { "accTypStruct_amt_typ" });
			if (msg != null)
				return;

            datasetControl.Retrieve();
		}

        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
        }

        public void checkDuplicateKeyFields(object sender, System.EventArgs e)
		{
			// Runs the same check as after a save, but hands the result, null included, to
			// msgController with the code MSG-1.
			string msg = checkDuplicateKeyFields(dataset.Tables["AccTypStruct"], new string[] { "accTypStruct_amt_typ" });
			msgController.setServerMessage(msg, "MSG-1");
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
		}

		private void btDel_Click(object sender, System.EventArgs e)
		{
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
		}

		private void uiGrid_CashRatio_MouseDoubleClick( object sender, MouseEventArgs e )
		{
		}
	} //end class ViewAccType
} //end namespace
