/*
 * Sets up the master view for client CRS uploads. The constructor builds a Module from the
 * CLIENTCRSUPLOAD config, gives it a new GUID id and binds cbIndividual to EntitySubType. It adds
 * a clone of the first table of each of nine DAO datasets to the master dataset and resets the
 * detail data. It then loads historical rows through CRSEntity.SelectTopCRS(null) into the page
 * panel before the grid is initialized and sized. Deleting records re-fits the grid columns, and
 * createInputView returns null.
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
	public partial class ViewClientCRS : UIDetailInputView
	{

		public ViewClientCRS()
		{
			InitializeComponent();

			Text = MtsModule.TITLEPAGE_USER_CLIENTCRSUPLOAD;
			Icon = new Icon(VConfig.ImagesDir+"/"+VConfig.GetValue("ClientCRS", "MenuIcon"));

			// The module config comes from CLIENTCRSUPLOAD_NAME, and the same title and icon
			// settings as the CRSCP search view are used.
			ModuleUI = new Module(MtsModule.MODID, VConfig.MainConfig.GetModuleConfig(MtsModule.CLIENTCRSUPLOAD_NAME));
			ModuleUI.ModuleID = Guid.NewGuid().ToString();
			pagePanel.GridMaster = gridData;

			// Binds the cbIndividual control to the module's EntitySubType field.
			ModuleUI.BindControl(cbIndividual, "EntitySubType");
			
			// Each Add appends to DataSetMaster.Tables, so the order of these nine calls sets the
			// tables' index positions after any tables the module already holds.
			ModuleUI.DataSetMaster.Tables.Add(grouplihDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(groupentDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(blankDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(contcpfsplaceDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(contcpfspnoplaceDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(contcpnfspnoplaceDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(contcpchildrenplaceDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(beneficialownerplaceDAO.CreateDataSet().Tables[0].Clone());
			ModuleUI.DataSetMaster.Tables.Add(accholderplaceDAO.CreateDataSet().Tables[0].Clone());
			// The detail data is reset only after all nine tables are in place, so the reset sees
			// the complete master schema.
			ModuleUI.ResetDetailData();
			//get historical data
			pagePanel.dsMaster = CRSEntity.SelectTopCRS(null);
			// The grid is initialized after dsMaster is assigned, and autoSizeColumns then fits
			// the column widths to the loaded rows.
			initializeGridControl();
			JanusGridHelper.autoSizeColumns(gridData);
			gridData.RowHeaders = InheritableBoolean.True;
			// Events are registered last, after the data and grid are ready.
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
			// ViewClientCRS
			// 
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(992, 606);
			this.Location = new System.Drawing.Point(0, 0);
			this.ResumeLayout(false);

		}

		#endregion
	
        protected override UIDetailDataRowInputView createInputView() {
			return null;
        }

		private void ViewClientCRS_AddButtonClick (object sender, StateEventArgs e) {
			
		}

		private void gridData_CellValueChanged(object sender, ColumnActionEventArgs e) {
			
		}		

		private void gridData_DeletingRecords(object sender, CancelEventArgs e)
		{
		
		}

		/// <summary>
		/// Deleting rows changes their content, so the column widths are recomputed to fit what
		/// remains.
		/// </summary>
		private void gridData_RecordsDeleted(object sender, EventArgs e) {
			JanusGridHelper.autoSizeColumns(gridData);
		}
	}
}
