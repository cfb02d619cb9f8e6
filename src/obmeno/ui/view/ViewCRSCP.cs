/*
 * Builds a keyword search view over client CRS data. The constructor sets the title and icon from
 * configuration and creates a Module from the CRSCP module config. It binds the keyword box,
 * creates and clears the detail dataset, and fills the client-number combo from ClientCRSDAO. It
 * preselects the client number held under "CLIENTNUM" in the module-local properties and then
 * registers events. Deleting grid rows re-fits the columns, and createInputView returns null, so
 * no row input form is supplied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX;
using lib.events;
using lib.srv;
using lib.ui;
using lib.ui.appform;
using lib.util;
using obmeno.ui.helper;

using DataSet = lib.dao.DataSet;
using Module = lib.ui.Module;
using System.Reflection;
using lib.common;
using Newtonsoft.Json.Linq;

namespace obmeno.ui.view
{
	public partial class ViewCRSCP : UIDetailInputView
	{

		public ViewCRSCP()
		{
			// InitializeComponent must run first, because initializeControls creates the controls
			// (pagePanel, gridData, txtCRSCPKeyword, cbClientNumber) that the lines below use.
			InitializeComponent();

			Text = MtsModule.TITLEPAGE_USER_CLIENTCRSUPLOAD;
			Icon = new Icon(VConfig.ImagesDir+"/"+VConfig.GetValue("ClientCRS", "MenuIcon"));

			new Module(MtsModule.MODID, VConfig.MainConfig.GetModuleConfig(MtsModule.CRSCP_NAME));
			ModuleUI = new Module(MtsModule.MODID, VConfig.MainConfig.GetModuleConfig(MtsModule.CRSCP_NAME));
			// Each instance gets a fresh GUID as its ModuleID, so two open copies of this view
			// carry distinct ids.
			ModuleUI.ModuleID = Guid.NewGuid().ToString();
			pagePanel.GridMaster = gridData;

			ModuleUI.BindControl(txtCRSCPKeyword, "Keyword");
			ModuleUI.createDataSet();
			// The detail dataset is cleared right after createDataSet, so the view opens with no
			// detail rows.
			ModuleUI.DataSetForDetails.ResetData();
			//load client number cbo with data
			DataSet dsClientCRS = ClientCRSDAO.CreateDataSet();
			

			// Binds the ClientNumber column of the ClientCRS table, reusing the combo's own
			// ValueMember and DisplayMember settings.
			ModuleBinder.bindCombo(cbClientNumber, dsClientCRS, "ClientCRS", "ClientNumber", cbClientNumber.ValueMember, cbClientNumber.DisplayMember);
			
			// The cast throws InvalidCastException if the stored property is not a string.
			cbClientNumber.Text=(string) Module.ModuleLocal.getProperty("CLIENTNUM"); 
			
			gridData.RowHeaders = InheritableBoolean.True;
			registerEvents();
		}
      

		protected override void Dispose( bool disposing)
		{
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		private void InitializeComponent() {
			this.initializeControls();
			this.SuspendLayout();
			// 
			// pagePanel
			// 
			this.pagePanel.Location = new System.Drawing.Point(0, 38);
			// 
			// ViewCRSCP
			// 
			this.ClientSize = new System.Drawing.Size(992, 606);
			this.Location = new System.Drawing.Point(0, 0);
			this.ResumeLayout(false);

		}

		#endregion
	
        /// <summary>
        /// Returning null means this view supplies no per-row input form.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView() {
			return null;
        }

		private void ViewCRSCP_AddButtonClick (object sender, StateEventArgs e) {
			
		}

		private void gridData_CellValueChanged(object sender, ColumnActionEventArgs e) {
			
		}		

		private void gridData_DeletingRecords(object sender, CancelEventArgs e)
		{
		
		}

		private void gridData_RecordsDeleted(object sender, EventArgs e) {
			JanusGridHelper.autoSizeColumns(gridData);
		}
	}
}
