/*
 * Sets up a bank form that binds auto-allocation and the margin and cash queue fields to bank
 * columns and adds two test buttons. Test Order Process opens an order staging verifier in query
 * mode. Test Order Execution is visible only when the EnableTestOrderExecution setting is Y, which
 * is also its default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lib.ui.appform;
using lib.data;
using lib.Util;
using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewBank : UIControlFormView
	{
		public ViewBank()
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
			this.btnTestOrderProcess = new UIButton();
			this.btnTestOrderExecution = new UIButton();

			this.Name = "ViewBank";
			this.Text = "Bank";
			this.datasetControl.ShowInitialOrder = false;
			this.datasetControl.DataSetClearAfter += this.datasetControl_DataSetClearAfter;
			this.checkBox_AutoAllocation.DataField = "bank_autoalloc";
			this.numericEdit_MarginQueueNominal.DataField = "bank_marginqe_nominal";
			this.numericEdit_MarginQueuePercentage.DataField = "bank_marginqe_pct";
			this.numericEdit_CashQueueNominal.DataField = "bank_cashqe_nominal";
			this.numericEdit_CashQueuePercentage.DataField = "bank_cashqe_pct";

			this.btnTestOrderProcess.Location = new System.Drawing.Point(416, 368);
			this.btnTestOrderProcess.Size = new System.Drawing.Size(144, 23);
			this.btnTestOrderProcess.TabIndex = 2;
			this.btnTestOrderProcess.Text = "Test Order Process";
			this.btnTestOrderProcess.Click += new System.EventHandler(this.btnTestOrderProcess_Click);

			this.btnTestOrderExecution.Location = new System.Drawing.Point(256, 368);
			this.btnTestOrderExecution.Size = new System.Drawing.Size(144, 23);
			this.btnTestOrderExecution.TabIndex = 2;
			this.btnTestOrderExecution.Text = "Test Order Execution";
			this.btnTestOrderExecution.Click += new System.EventHandler(this.btnTestOrderExecution_Click);

			this.Controls.Add(this.btnTestOrderProcess);
			this.Controls.Add(this.btnTestOrderExecution);
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.btnTestOrderProcess)), false);
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.btnTestOrderExecution)), false);
		}
		#endregion

		public override void initializeUI()
		{
			base.initializeUI();
			// The value must be exactly Y; any other text, lowercase y included, hides the button.
			btnTestOrderExecution.Visible = CCache.Config.getValueOrDefault("EnableTestOrderExecution", "Y") == "Y";
		}

		private void btnTestOrderProcess_Click(object sender, EventArgs e)
		{
            new ViewOrderStagingSessionVerifier().showForm(FormManager.MODE_QUERY);
		}

		private void btnTestOrderExecution_Click(object sender, EventArgs e)
		{
        }

		private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
            // A cleared form starts with auto-allocation ticked only if DefaultNewBankAutoAlloc is
            // Y; when the setting is absent it counts as N.
            checkBox_AutoAllocation.Checked = CCache.Config.getValueOrDefault("DefaultNewBankAutoAlloc", "N") == "Y";
        }

		private UIButton btnTestOrderProcess;
		private UIButton btnTestOrderExecution;
	} //end class ViewBank
} //end namespace
