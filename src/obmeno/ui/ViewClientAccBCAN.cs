/*
 * Builds a client account maintenance form that hosts four detail views: a list plus CMA, NB
 * trading and HKIDR details, each wired to the form's shared dataset control. Either constructor
 * runs the designer setup first. Later, initializeUI creates and registers the detail views, hands
 * over to the base class, and then selects the first tab. Dispose releases the record-describe
 * grid and the designer container before the base cleanup runs.
 */
using System;
using System.Windows.Forms;
using lib.core;
using obmeno.core;
using lib.ui;
using lib.util;
using obmeno.ui;
using lib.ui.events;
using lib.ui.control;
using lib.util.forms;
using System.Diagnostics;
using lib.client;
using obmeno.order;
using lib.dal;
using obmeno.client;
using lib.ui.appform;

namespace obmeno.ui
{
	/// <summary>
	/// Client account (BCAN) maintenance form whose detail tabs all key on bcan_code of the master
	/// table.
	/// </summary>
	public partial class ViewClientAccBCAN : UIControlFormView
	{
        public ViewClientAccBCAN()
			: base()
		{
            // Only designer setup happens at construction; the detail tabs are built later in
            // initializeUI, which this constructor does not call.
            this.InitializeComponent();
		}

		/// <summary>
		/// The role string is passed unchanged to the base form.
		/// </summary>
		public ViewClientAccBCAN( String role )
			: base( role )
		{
            this.InitializeComponent();
		}

        /// <summary>
        /// Detail views must be added before base.initializeUI so the base sets them up as tabs.
        /// </summary>
        public override void initializeUI()
        {
            ViewClientAccBCANList viewClientAccBCANList = new ViewClientAccBCANList();

            // Both lookup keys name the same bcan_code column of the master table, so primary and
            // secondary lookups resolve through one identifier.
            viewClientAccBCANList.setLookupIDPrimaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANList.setLookupIDSecondaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");

            // Every detail view is connected to this form's own dataset control, so all four share
            // one data source rather than opening their own.
            viewClientAccBCANList.setConnectDataSet(this.m_datasetControl);
            this.addDetailUserControl(viewClientAccBCANList);

            // Only the CMA detail sets master and detail column names, linking its rows to the
            // master through bcan_code.
            ViewClientAccBCANDetailCMA viewClientAccBCANDetailCMA = new ViewClientAccBCANDetailCMA();
            viewClientAccBCANDetailCMA.setLookupIDPrimaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailCMA.setLookupIDSecondaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailCMA.setMasterColumnName("bcan_code");
            viewClientAccBCANDetailCMA.setDetailColumnName("bcan_code");
            viewClientAccBCANDetailCMA.setConnectDataSet(this.m_datasetControl);
            this.addDetailUserControl(viewClientAccBCANDetailCMA);

            // NB trading and HKIDR follow the list's pattern: lookup keys and the dataset link
            // only, with no master or detail column names.
            ViewClientAccBCANDetailNBTrading viewClientAccBCANDetailNBTrading = new ViewClientAccBCANDetailNBTrading();
            viewClientAccBCANDetailNBTrading.setLookupIDPrimaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailNBTrading.setLookupIDSecondaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailNBTrading.setConnectDataSet(this.m_datasetControl);
            this.addDetailUserControl(viewClientAccBCANDetailNBTrading);

            ViewClientAccBCANDetailHKIDR viewClientAccBCANDetailHKIDR = new ViewClientAccBCANDetailHKIDR();
            viewClientAccBCANDetailHKIDR.setLookupIDPrimaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailHKIDR.setLookupIDSecondaryKey(this.m_datasetControl.m_dataSet.Tables[DataSetHelper.MASTER_TABLE], "bcan_code");
            viewClientAccBCANDetailHKIDR.setConnectDataSet(this.m_datasetControl);
            this.addDetailUserControl(viewClientAccBCANDetailHKIDR);

            // The tab index can only be set after this call, because the base is what turns the
            // registered details into tabs.
            base.initializeUI();

            // Opens on the first detail tab, the list view.
            this.detailTabFolder.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Child objects are released only on an explicit dispose; a call with disposing false
            // goes straight to the base.
            if (disposing == true)
            {
                // The grid is null-checked before disposal.
                if( uiGridExRecordDescribe != null )
                    uiGridExRecordDescribe.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Data Event Section
        /// <summary>
        /// Empty virtual hook that subclasses may override to react after the dataset opens.
        /// </summary>
        protected virtual void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// initializeControls runs before anything else here; the three detail controls created
        /// next are held in fields, separate from the locals that initializeUI builds and
        /// registers.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.initializeControls();
            this.viewClientAccBCANDetailHKIDR = new obmeno.ui.ViewClientAccBCANDetailHKIDR();
            this.viewClientAccBCANDetailNBTrading = new obmeno.ui.ViewClientAccBCANDetailNBTrading();
            this.viewClientAccBCANDetailCMA = new obmeno.ui.ViewClientAccBCANDetailCMA();
            this.SuspendLayout();
            // 
            // ViewClientAccBCAN
            // 
            this.Name = "ViewClientAccBCAN";
            this.ResumeLayout(false);

        }
		#endregion

        private void viewClientAccBCANDetailHKIDR_Load(object sender, EventArgs e)
        {

        }

        private void viewClientAccBCANDetailNBTrading_Load(object sender, EventArgs e)
        {

        }

        private ViewClientAccBCANDetailHKIDR viewClientAccBCANDetailHKIDR;
        private ViewClientAccBCANDetailNBTrading viewClientAccBCANDetailNBTrading;
        private ViewClientAccBCANDetailCMA viewClientAccBCANDetailCMA;
    }
}
