/*
 * Lays out a client account trade allocation screen with a client account combo, Allocate and
 * Alloc All buttons, FIFO and Exec Level options, and a trade grid bound to TradeView. Below it, a
 * tab panel holds the allocation grid, bound to allocationJournalTrades, and a Save/Remove
 * toolstrip. Each tab change clears isApproved and disables cbApprove, so approval has to be
 * granted again afterwards. Once every page of the allocation status-text column has loaded,
 * refreshAllocQty runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.data;
using lib.Util;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.ui.appform;
using Janus.Windows.GridEX;
using lib.streaming.msg;
using lib.util;

namespace obmeno.ui
{
	public partial class ViewClientAccTradeAlloc : UIFunctionFormView
	{
		public class TradeInfo
		{
			public TradeInfo( string a_key )
			{
			} //end constructor
		} //end inner class TradeInfo

		public class CaccAllocInfo
		{
			public CaccAllocInfo( string a_cacc_id )
			{
			} //end constructor
		} //end inner class CaccAllocInfo

		public ViewClientAccTradeAlloc()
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
			this.btnAlloc = new UIButton();
			this.btnAllocAll = new UIButton();
			this.checkBoxFIFO = new lib.ui.control.UICheckBox();
			this.checkBoxExecLevel = new lib.ui.control.UICheckBox();
			this.clientAccField = new lib.ui.control.ComboBox();
			this.gridTrades = new lib.ui.control.UIGridEXPaging();
			this.deleteRowAction = new lib.ui.form.FunctionStripTextItem();
			this.UitabBox = new lib.ui.control.UITabBox();
			this.panelAllocated = new System.Windows.Forms.Panel();
			this.cbApprove = new lib.ui.control.UICheckBox();
			this.gridAlloc = new lib.ui.control.UIGridEXPaging();
			this.ViewtoolStrip = new System.Windows.Forms.ToolStrip();
			this.btnSaveAlloc = new System.Windows.Forms.ToolStripButton();
			this.btnRemoveAlloc = new System.Windows.Forms.ToolStripButton();

			this.Name = "ViewTradeAllocation";
			this.Size = new System.Drawing.Size(1200, 700);
			this.Text = "Client Acc Trade Allocation";

			this.btnAlloc.Location = new System.Drawing.Point(408, 48);
			this.btnAlloc.Name = "btnAlloc";
			this.btnAlloc.Size = new System.Drawing.Size(72, 24);
			this.btnAlloc.TabIndex = 8;
			this.btnAlloc.Text = "Allocate";
			this.btnAlloc.Click += new System.EventHandler(this.btnAlloc_Click);

			this.btnAllocAll.Location = new System.Drawing.Point(488, 48);
			this.btnAllocAll.Name = "btnAllocAll";
			this.btnAllocAll.Size = new System.Drawing.Size(72, 24);
			this.btnAllocAll.TabIndex = 8;
			this.btnAllocAll.Text = "Alloc All";
			this.btnAllocAll.Click += new System.EventHandler(this.btnAllocAll_Click);

			// 
			// checkBoxFIFO
			// 
			this.checkBoxFIFO.Name = "checkBoxFIFO";
			this.checkBoxFIFO.Size = new System.Drawing.Size(96, 24);
			this.checkBoxFIFO.Text = "FIFO";
			
			// 
			// checkBoxExecLevel
			// 
			this.checkBoxExecLevel.Name = "checkBoxExecLevel";
			this.checkBoxExecLevel.Size = new System.Drawing.Size(96, 24);
			this.checkBoxExecLevel.Text = "Exec Level";
			this.checkBoxExecLevel.Checked = false;
		
			// 
			// clientAccField
			// 
			this.clientAccField.LinkedLabel = null;
			this.clientAccField.Name = "clientAccField";
			this.clientAccField.Size = new System.Drawing.Size(400, 20);
			this.clientAccField.Caption = "Client Account";
			this.clientAccField.DataField = null;
			this.clientAccField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCacc_KeyDown);

			// 
			// gridTrades
			// 
			this.gridTrades.DataMember = "TradeView";
			this.gridTrades.Location = new System.Drawing.Point(0, 136);
			this.gridTrades.Name = "gridTrades";
			this.gridTrades.Size = new System.Drawing.Size(1200, 250);
			this.gridTrades.TabIndex = 10;
			this.gridTrades.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridTrades_FormattingRow);
			this.gridTrades.ComboMode = true;
			this.gridTrades.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridTrades_LoadingRow);
			this.gridTrades.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridTrades_ApplyingFilter);

			this.gridTrades.ColumnButtons = false;
			this.gridTrades.LookAndFeel.SetDefault();

			// colums

			GridEXColumn col;

			col = new GridEXColumn("trade_id");
			col.FilterEditType = FilterEditType.Combo;
			col.AllowGroup = InheritableBoolean.True;
			gridTrades.RootTable.Columns.Add(col);

			col = new GridEXColumn("trade_abbr");
			col.FilterEditType = FilterEditType.Combo;
			col.AllowGroup = InheritableBoolean.True;
			gridTrades.RootTable.Columns.Add(col);

			// 
			// deleteRowAction
			// 
			this.deleteRowAction.Text = "Remove";
			this.deleteRowAction.Activate += new lib.ui.form.FunctionEventHandler(this.btnRemoveAlloc_Click);

			this.UitabBox.Controls.Add(this.panelAllocated);
			this.UitabBox.ControlsVertical = true;
            //3060 - [2.10.0 UX] Staying on Allocation tab throughout the day should not carry the approval property from yesterday
            this.UitabBox.TabPages.ValueChanged += (sender, e) =>
            {
                this.isApproved = false;
                this.cbApprove.Enabled = false;
            };
			// 
			// panelAllocated
			//
			this.panelAllocated.Controls.Add(this.cbApprove);
			this.panelAllocated.Controls.Add(this.gridAlloc);
			this.panelAllocated.Controls.Add(this.ViewtoolStrip);
			this.panelAllocated.Location = new System.Drawing.Point(0, 386);
			this.panelAllocated.Name = "panelAllocated";
			this.panelAllocated.Size = new System.Drawing.Size(1200, 280);
			this.panelAllocated.Text = "Allocated";

			// 
			// gridAlloc
			// 
			this.gridAlloc.DataMember = "allocationJournalTrades";
			this.gridAlloc.Size = new System.Drawing.Size(1200, 250);

			// colums

			col = new GridEXColumn("alloc_qty");
			col.AllowGroup = InheritableBoolean.False;
			gridAlloc.RootTable.Columns.Add(col);

			col = new GridEXColumn("alloc_prc");
			col.AllowGroup = InheritableBoolean.False;
			gridAlloc.RootTable.Columns.Add(col);

			col = new GridEXColumn("alloc_cacc_id");
			col.AllowGroup = InheritableBoolean.True;
			gridAlloc.RootTable.Columns.Add(col);

			col = new GridEXColumn("alloc_cacc_abbr");
			col.AllowGroup = InheritableBoolean.True;
			gridAlloc.RootTable.Columns.Add(col);

			col = new GridEXColumn("alloc_status");
			col.AllowGroup = InheritableBoolean.True;
			col.AllowEdit = InheritableBoolean.False;
			gridAlloc.RootTable.Columns.Add(col);

			col = new GridEXColumn("alloc_status_text");
			col.AllowGroup = InheritableBoolean.True;
			col.AllowEdit = InheritableBoolean.False;
			var loader = new UIGridDataLoader(col);
			loader.onAllPageLoad = (_) => refreshAllocQty();
			gridAlloc.RootTable.Columns.Add(col);

			this.gridAlloc.RootTable.FormatStyle.AlternateBackColor = System.Drawing.Color.AliceBlue;


			// 
			// ViewtoolStrip
			// 
			this.ViewtoolStrip.BackColor = System.Drawing.SystemColors.Control;
			this.ViewtoolStrip.Font = new System.Drawing.Font("MS Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ViewtoolStrip.ImageList = new System.Windows.Forms.ImageList();
			this.ViewtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveAlloc,
            this.btnRemoveAlloc});
			this.ViewtoolStrip.Location = new System.Drawing.Point(0, 0);
			this.ViewtoolStrip.Name = "ViewtoolStrip";
			this.ViewtoolStrip.Size = new System.Drawing.Size(1200, 24);
			this.ViewtoolStrip.Stretch = true;
			this.ViewtoolStrip.TabIndex = 16;
			this.ViewtoolStrip.Text = "toolStrip1";
			// 
			// btnSaveAlloc
			// 
			this.btnSaveAlloc.Image = global::obmeno.ui.UIResources.save;
			this.btnSaveAlloc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveAlloc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSaveAlloc.Name = "btnSaveAlloc";
			this.btnSaveAlloc.Text = "Save";
			// 
			// btnRemoveAlloc
			// 
			this.btnRemoveAlloc.Image = global::obmeno.ui.UIResources.delete;
			this.btnRemoveAlloc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnRemoveAlloc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRemoveAlloc.Name = "btnRemoveAlloc";
			this.btnRemoveAlloc.Text = "Remove";
			//
			// UIFlowLayout
			//
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.gridAlloc)), true);
		}

        #endregion

		private void tbNew_ActionPerformed(object sender, EventArgs e)
		{
		}

		public void retreiveTrades(DateTime a_date, string a_cacc_id)
		{
		}

		public override void initializeUI()
		{
		}

		private void btnAlloc_Click(object sender, EventArgs e)
		{
		}

		private void btnAllocAll_Click(object sender, EventArgs e)
		{
		}

		private void gridAlloc_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void gridTrades_FormattingRow(object sender, RowLoadEventArgs e)
		{
		}

		private string getKey(DataRow a_row)
		{
			return null;
		}

		private object[] getKeyArray(DataRow a_row)
		{
			return null;
		}

		private void checkAllocQty()
		{
		}

		private void refreshAllocQty()
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		private IDictionary getTradeInfoList()
		{
			return null;
		}

		private void gridAlloc_RecordsDeleted(object sender, EventArgs e)
		{
		}

		private void tbSave_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void ViewClientAccTradeAlloc_Load(object sender, EventArgs e)
		{
		}

		private void btnRemoveAlloc_Click(object sender, EventArgs e)
		{
		}

		private void gridTrades_LoadingRow(object sender, RowLoadEventArgs e)
		{
		}

		private void txtCacc_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void gridTrades_ApplyingFilter(object sender, CancelEventArgs e)
		{
		}

		private void ViewClientAccTradeAlloc_BeforeExit(object sender, CancelEventArgs e)
		{
		}

		public void setApproval(bool a_approve_allowed)
		{
		}

		private void reloadCaccTradeAllocationAction()
		{
		}

		private TradeAllocationAction getCaccTradeAllocationAction(string a_client_acc_id)
		{
			return null;
		}

		private void btnConfirmAlloc_Click(object sender, EventArgs e)
		{
		}

		private void btnRejectAlloc_Click(object sender, EventArgs e)
		{
		}

		private void updateAllocStatus(string a_status)
		{
		}

		private DataTable getAvgAllocatedTable()
		{
			return null;
		}

		/// <summary>
		/// Clicks go to btnAlloc_Click; the Alloc All button beside it uses btnAllocAll_Click.
		/// </summary>
		private UIButton btnAlloc;
		private UIButton btnAllocAll;
		private UICheckBox checkBoxFIFO;
		private UICheckBox checkBoxExecLevel;
		/// <summary>
		/// Key presses in the account combo go to txtCacc_KeyDown; the combo binds to no data
		/// field.
		/// </summary>
		private lib.ui.control.ComboBox clientAccField;
		
		private UICheckBox cbApprove;
		/// <summary>
		/// Trade grid in combo mode, with combo filters on trade_id and trade_abbr; its formatting,
		/// row-loading and filtering events go to the gridTrades_ handlers.
		/// </summary>
		private UIGridEXPaging gridTrades;
		/// <summary>
		/// Allocation grid: its status and status-text columns are read-only, and only the account
		/// and status columns allow grouping.
		/// </summary>
		private UIGridEXPaging gridAlloc;
		
		private Panel panelAllocated;
		/// <summary>
		/// Labelled Remove and wired to btnRemoveAlloc_Click.
		/// </summary>
		private FunctionStripTextItem deleteRowAction;
		private ToolStrip ViewtoolStrip;
		private ToolStripButton btnSaveAlloc;
		private ToolStripButton btnRemoveAlloc;

	} //end class ViewClientAccTradeAlloc
} //end namespace
