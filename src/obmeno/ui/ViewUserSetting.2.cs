/*
 * Turns the inherited user view into a settings screen for the logged-on user. The designer code
 * hides two inherited panels. initializeUI then rebuilds the tabs, hides the toolbar items for
 * managing records, loads that user's record directly and stretches the tab control upward.
 */
namespace obmeno.ui {
	using System.Web;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using lib.info;
	using lib.ui.control;
	using lib.ui.appform;
	using lib.service;
	using lib.client;
	using lib.data;
	using lib.util;
	using lib.ui.view;
	using obmeno.control;
	using obmeno.info;
	using lib.common;

	public class ViewUserSetting : ViewUserBase {
		private System.ComponentModel.Container components = null;

		public ViewUserSetting() {
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.pageSetting.SuspendLayout();
			this.panelMTS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tableUsers)).BeginInit();
			this.tabInfo.SuspendLayout();
			this.panelUserSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// panelMTS
			// 
			this.panelMTS.Location = new System.Drawing.Point(264, 4);
			this.panelMTS.Size = new System.Drawing.Size(28, 20);
			this.panelMTS.Visible = false;
			// 
			// panelUserSummary
			// 
			this.panelUserSummary.Location = new System.Drawing.Point(228, 4);
			this.panelUserSummary.Size = new System.Drawing.Size(28, 20);
			this.panelUserSummary.Visible = false;
			// 
			// datasetControl
			// 
			this.datasetControl.clearAfterSave = false;
			// 
			// ViewUserSetting
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelMTS,
																		  this.panelUserSummary,
																		  this.tabInfo});
			this.Name = "ViewUserSetting";
			this.pageSetting.ResumeLayout(false);
			this.panelMTS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tableUsers)).EndInit();
			this.tabInfo.ResumeLayout(false);
			this.panelUserSummary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void initializeUI() {
			base.initializeUI();
			// The tabs are cleared first so that only the settings page remains, plus the shortcut
			// and exchange pages, in that order, when the shortcut feature is on.
			this.tabInfo.TabPages.Clear();
			this.tabInfo.TabPages.Add(this.pageSetting);
			if (MTSClientInfo.CurrentFeature.UserFuncShortcut) {
				this.tabInfo.TabPages.Add(this.pageShortcut);
				this.tabInfo.TabPages.Add(this.pageExchange);
			}
			this.tabInfo.SelectedTab = this.pageSetting;
			this.tbDelete.visible = false;
			this.tbNew.visible = false;
			this.tbOpen.visible = false;
			this.taskResendPwd.visible = false;
			this.taskResetPwd.visible = false;
			ParameterRow pr = new ParameterRow();
			pr.addParameter("user_code", ClientInfo.CurrentLogonUser);
			this.datasetControl.directOpenDataSet(pr);		
			// get title bar height
			int titleBarHeight = this.tabInfo.Top - 32;
			
			// Change window position and size
			this.tabInfo.Location = new System.Drawing.Point(this.tabInfo.Location.X, 32);
			// The tab control moves up to y=32 and grows by the distance it moved, so its bottom
			// edge stays in place; for example, a Top of 80 gives 48, and the height grows by 48.
			this.tabInfo.Size = new System.Drawing.Size(this.tabInfo.Size.Width, this.tabInfo.Size.Height + titleBarHeight);

			if (MTSClientInfo.CurrentFeature.UserSettingSplitLargeLotReadOnly) {
				this.cboYNDAutoSplitOrder.ReadOnly = true;
			}
		}
	}
}
