/*
 * Shows one order router's settings from the sites_order_routers table and lets the user start it,
 * stop it or query its status on the server. The dataset control opens the data when the view
 * starts, adding the session's site id as a parameter; after the open, the current row is taken
 * and its status is fetched. Start, Stop and Refresh each commit pending edits, read router_id
 * from the current row and call the server's order-router controller. Start and Stop only report
 * that the request was sent, while Refresh writes the returned status into the status box. The
 * bound fields are read-only and the New, Save and Delete toolbar buttons are hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using lib.util;
using lib.info;
using obmeno.interfaces;
using System.Collections.Generic;
using obmeno.info;
using lib.ui.control;
using lib.ui.appform;
using lib.util.print;

namespace obmeno.ui.interfaces
{
    public class ViewOrderRouterConfig : UIControlFormView
    {
        private UILabel uiLabel1;
        private UITextBox uiTextBox1;
        private UILabel uiLabel8;
        private UIButton btnStart;
        private UIButton btnStop;
        private UIButton btnRefresh;
        private UITextBox txtStatus;
        private System.Data.DataTable tableMaster;
        private UITextBox uiTextBox2;
        private UILabel uiLabel2;
        private UITextBox uiTextBox3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewOrderRouterConfig()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            init();
            
        }

        private void init()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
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
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.tableMaster = new System.Data.DataTable();
            this.btnStart = new lib.ui.control.UIButton();
            this.btnStop = new lib.ui.control.UIButton();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.txtStatus = new lib.ui.control.UITextBox();
            this.btnRefresh = new lib.ui.control.UIButton();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableMaster});
            // 
            // datasetControl
            // 
            this.datasetControl.clearAfterSave = false;
            this.datasetControl.controlKey = "ORDER_ROUTER";
            this.datasetControl.openWhenInit = true;
            this.datasetControl.DataSetOpenAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetOpenAfter);
            this.datasetControl.DataSetOpenBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetOpenBefore);
            // 
            // tbNew
            // 
            this.tbNew.visible = false;
            // 
            // tbSave
            // 
            this.tbSave.visible = false;
            // 
            // tbDelete
            // 
            this.tbDelete.visible = false;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(108, 23);
            this.uiLabel1.TabIndex = 1;
            this.uiLabel1.Text = "=OrderRouter";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.bindingDataMember = "router_id";
            this.uiTextBox1.bindingDataSource = this.tableMaster;
            this.uiTextBox1.Location = new System.Drawing.Point(120, 8);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(152, 22);
            this.uiTextBox1.TabIndex = 9;
            this.uiTextBox1.Text = "";
            // 
            // tableMaster
            // 
            this.tableMaster.TableName = "sites_order_routers";
            // 
            // btnStart
            // 
            this.btnStart.imageSize = new System.Drawing.Size(24, 24);
            this.btnStart.Location = new System.Drawing.Point(276, 36);
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 16;
            this.btnStart.Text = "=Btn.Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.imageSize = new System.Drawing.Size(24, 24);
            this.btnStop.Location = new System.Drawing.Point(356, 36);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 23;
            this.btnStop.Text = "=Btn.Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 64);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(108, 23);
            this.uiLabel8.TabIndex = 24;
            this.uiLabel8.Text = "=Status";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(120, 64);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(324, 44);
            this.txtStatus.TabIndex = 25;
            this.txtStatus.Text = "";
            // 
            // btnRefresh
            // 
            this.btnRefresh.imageSize = new System.Drawing.Size(24, 24);
            this.btnRefresh.Location = new System.Drawing.Point(448, 84);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "=Btn.RefreshStatus";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "exchange_code";
            this.uiTextBox2.bindingDataSource = this.tableMaster;
            this.uiTextBox2.Location = new System.Drawing.Point(396, 8);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(152, 22);
            this.uiTextBox2.TabIndex = 28;
            this.uiTextBox2.Text = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(284, 8);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(108, 23);
            this.uiLabel2.TabIndex = 27;
            this.uiLabel2.Text = "=Exchange";
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "remote_host";
            this.uiTextBox3.bindingDataSource = this.tableMaster;
            this.uiTextBox3.Location = new System.Drawing.Point(120, 36);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(152, 22);
            this.uiTextBox3.TabIndex = 29;
            this.uiTextBox3.Text = "";
            // 
            // ViewOrderRouterConfig
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.uiTextBox3,
            this.uiTextBox2,
            this.uiLabel2,
            this.btnRefresh,
            this.txtStatus,
            this.uiLabel8,
            this.btnStop,
            this.btnStart,
            this.uiTextBox1,
            this.uiLabel1});
            this.Name = "ViewOrderRouterConfig";
            this.Size = new System.Drawing.Size(560, 120);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMaster)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // The returned row is not kept here; refreshStatus looks up the current row again for
            // itself.
            currentEditingRow(tableMaster);
            refreshStatus();
        }

        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
            // Runs before each open, so every reload is tied to the site of the current security
            // session.
            e.parameterRow.addParameter("site_id", AppInfo.CurrentSecuritySession.site_id);
        }

        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // Commits pending binding edits so that the row read next matches what the form shows.
            endCurrentEdit(tableMaster);
            DataRow data = currentEditingRow(tableMaster);
            IOrderRouterController controller = (IOrderRouterController)lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderRouterController);
            // Only the request is sent and the router's new state is not read back, so the status
            // box keeps the old text until Refresh is pressed.
            controller.startRouter(data["router_id"].ToString());
            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", new string[] { "=Btn.Start" }));
        }

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            endCurrentEdit(tableMaster);
            DataRow data = currentEditingRow(tableMaster);
            IOrderRouterController controller = (IOrderRouterController)lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderRouterController);
            controller.stopRouter(data["router_id"].ToString());
            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", new string[] { "=Btn.Stop" }));
        }


        /// <summary>
        /// Shared by the open handler and the Refresh button; the status string from the controller
        /// replaces the whole status box text.
        /// </summary>
        private void refreshStatus()
        {
            endCurrentEdit(tableMaster);
            DataRow data = currentEditingRow(tableMaster);
            IOrderRouterController controller = (IOrderRouterController)lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderRouterController);
            txtStatus.Text = controller.findRouterStatus(data["router_id"].ToString());
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            refreshStatus();
        }

    }
}
