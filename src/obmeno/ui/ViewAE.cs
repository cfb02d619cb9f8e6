/*
 * Sets up an AE form: a single-column list of ae_fdsc values drives a detail view to its right,
 * and a Test button sits below. The list is flagged to add after the parent save and to delete
 * after the parent update, and the dataset is re-read after each save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lib.Rpt;
using lib.ui.appform;
using lib.data;
using lib.Util;
using lib.ui.events;
using lib.ui.form;

namespace obmeno.ui
{
	public class ViewAE : UIControlFormView
	{
		public ViewAE()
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
			this.uiButton1 = new UIButton();
			this.gridControl = new lib.ui.appform.UIChildListItemView();
			((System.ComponentModel.ISupportInitialize)(this.gridControl.GridData.DataSource)).BeginInit();
			this.SuspendLayout();
			// 
			// init
			// 
			this.Name = "ViewAE";
			this.Text = "AE";
			this.frilCode.Code = "UINFO:AE:CODE";
			this.frilCode.Combo = null;
			this.frilCode.TabStop = false;
			this.frilDescr.DataField = "";
			this.frilDescr.Location = new System.Drawing.Point(100, 0);
			this.frilDescr.TabStop = false;
			this.frilDescr.ValidateCaption = "Descr";
			
			this.datasetControl.ShowInitialOrder = false;
			this.datasetControl.DataSetSaveAfter += this.datasetControl_DataSetSaveAfter;

			this.detailView = new CViewAEDetail();
			this.detailView.Location = new System.Drawing.Point(250, 0);
			this.detailView.Size = new System.Drawing.Size(600, 500);

			this.gridControl.Size = new System.Drawing.Size(250, 500);
			this.gridControl.DetailViewList.Add(this.detailView);
			this.gridControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.gridControl.Flags = UIChildListItemView.AddDeleteFlags.ADD_AFTER_PARENT_SAVE | UIChildListItemView.AddDeleteFlags.DELETE_AFTER_PARENT_UPDATE | UIChildListItemView.AddDeleteFlags.LAZY_DELETE;
			this.gridControl.AutoHideChildViews = false;
			this.gridControl.GridStyle = UIChildListItemView.UIGridStyle.SingleColumn;
			{
				Janus.Windows.GridEX.GridEXColumn col = new Janus.Windows.GridEX.GridEXColumn();
				col.Key = "ae_fdsc";
				col.DataMember = "ae_fdsc";
				this.gridControl.GridData.RootTable.Columns.Add(col);
			}

			//
			// uiButton1
			// 
			this.uiButton1.Text = "Test";
			this.uiButton1.Location = new System.Drawing.Point(500, 0);
			this.uiButton1.Click += new EventHandler(this.btnTest_Click);

			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.frilDescr)), true);
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.gridControl)), true);
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.uiButton1)), true);

			((System.ComponentModel.ISupportInitialize)(this.gridControl.GridData.DataSource)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void datasetControl_DataSetSaveAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
		{
			datasetControl.Retrieve();
		}

		private UIButton uiButton1;
		private lib.ui.appform.UIChildListItemView gridControl;

		/// <summary>
		/// a_msg must be non-null, since its text becomes a composite format string filled from
		/// a_param.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			Console.WriteLine(a_msg.ToString(), a_param);
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
		}

	} //end class ViewAE
} //end namespace
