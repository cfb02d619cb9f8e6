/*
 * Shows one OG's entry from the sites_bss_info table and lets an operator send commands for it
 * through the server's BSS controller. Before the dataset opens, the session's site id is added as
 * a parameter. After it opens, the unbound address, flag and option controls are filled from the
 * current row, and the live status is fetched. Each button handler first commits any pending edit
 * with endCurrentEdit and then reads currentEditingRow. That way, values typed into the bound
 * trader id, password and cross-cancel boxes are the ones sent, even if focus never left the box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;

using lib.ui.control;
using lib.ui.appform;
using lib.info;
using lib.control;
using lib.data;
using lib.service;
using lib.util;

using obmeno.veltevel.bss;
using obmeno.info;
using obmeno.veltevel.ams;

namespace obmeno.ui.veltevel.bss {
    public class ViewBSSConfig : UIControlFormView {
        private UILabel uiLabel1;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UITextBox uiTextBox1;
        private UITextBox uiTextBox3;
        private UITextBox uiTextBox5;
        private UITextBox uiTextBox6;
        private UITextBox uiTextBox7;
        private UILabel uiLabel8;
        private UIButton btnStart;
        private UIButton btnStop;
        private DataTable tableBSS;
        /// <summary>
        /// Not bound to the table: the address text is built in datasetControl_DataSetOpenAfter
        /// from four columns.
        /// </summary>
        private UITextBox txtIP;
        /// <summary>
        /// Not bound either: it is filled once per open with a summary of the four flag columns.
        /// </summary>
        private UITextBox txtFlag;
        private UIButton btnRefresh;
        private UITextBox txtStatus;
        private UIGroupBox uiGroupBox1;
        private UILabel uiLabel9;
        /// <summary>
        /// Has no binding, so the new password never reaches the row; it is read only when the
        /// password-change message is built.
        /// </summary>
        private UITextBox txtNewPwd;
        private UIButton btnSignOff;
        private UIButton btnSignOn;
        private UIButton btnChangePwd;
        private UIGroupBox uiGroupBox2;
        private UILabel uiLabel10;
        private UIButton btnSave;
        private UILookupTextBox txtCrossCancelOG;
        /// <summary>
        /// The three startup checkboxes have no binding. They are set from the row on open, and
        /// btnStart_Click reads them directly, so ticking one changes only the next start request,
        /// never the stored flags.
        /// </summary>
        private UICheckBox cbMarketDownload;
        private UICheckBox cbPriceFeed;
        private UIButton btnPriceFeed;
        private UICheckBox cbFullTradeRecovery;
        private UIButton btnTradeRecovery;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewBSSConfig() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Must follow InitializeComponent, because init sets a property on txtCrossCancelOG,
            // which only exists once the designer code has created it.
            init();
        }

        /// <summary>
        /// Initialisation procedure
        /// </summary>
        private void init() {
            // Gives the lookup the same site_id parameter that datasetControl_DataSetOpenBefore
            // gives the dataset, so both are queried with the session's site.
            txtCrossCancelOG.lookupParameter = new ParameterRow();
            txtCrossCancelOG.lookupParameter.addParameter("site_id", AppInfo.CurrentSecuritySession.site_id);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the designer container is released here; the base class handles the rest.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.tableBSS = new System.Data.DataTable();
            this.btnStart = new lib.ui.control.UIButton();
            this.txtIP = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.txtFlag = new lib.ui.control.UITextBox();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiTextBox7 = new lib.ui.control.UITextBox();
            this.btnStop = new lib.ui.control.UIButton();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.txtStatus = new lib.ui.control.UITextBox();
            this.btnRefresh = new lib.ui.control.UIButton();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.btnTradeRecovery = new lib.ui.control.UIButton();
            this.btnPriceFeed = new lib.ui.control.UIButton();
            this.btnSignOn = new lib.ui.control.UIButton();
            this.btnSignOff = new lib.ui.control.UIButton();
            this.btnChangePwd = new lib.ui.control.UIButton();
            this.txtNewPwd = new lib.ui.control.UITextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
            this.txtCrossCancelOG = new lib.ui.control.UILookupTextBox();
            this.btnSave = new lib.ui.control.UIButton();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.cbMarketDownload = new lib.ui.control.UICheckBox();
            this.cbPriceFeed = new lib.ui.control.UICheckBox();
            this.cbFullTradeRecovery = new lib.ui.control.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBSS)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // dataSet
            //
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                         this.tableBSS});
            //
            // datasetControl
            //
            this.datasetControl.clearAfterSave = false;
            this.datasetControl.controlKey = "BSSOG";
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
            this.uiLabel1.Text = "OG Code";
            //
            // uiLabel2
            //
            this.uiLabel2.Location = new System.Drawing.Point(8, 36);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(108, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "IP Address && Port";
            //
            // uiLabel3
            //
            this.uiLabel3.Location = new System.Drawing.Point(8, 64);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(108, 23);
            this.uiLabel3.TabIndex = 3;
            this.uiLabel3.Text = "BSS Id";
            //
            // uiLabel4
            //
            this.uiLabel4.Location = new System.Drawing.Point(8, 92);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(108, 23);
            this.uiLabel4.TabIndex = 4;
            this.uiLabel4.Text = "Startup Options";
            //
            // uiLabel5
            //
            this.uiLabel5.Location = new System.Drawing.Point(8, 120);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(108, 23);
            this.uiLabel5.TabIndex = 5;
            this.uiLabel5.Text = "Preferred Broker No.";
            //
            // uiLabel6
            //
            this.uiLabel6.Location = new System.Drawing.Point(8, 148);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(108, 23);
            this.uiLabel6.TabIndex = 6;
            this.uiLabel6.Text = "Trader Id";
            //
            // uiLabel7
            //
            this.uiLabel7.Location = new System.Drawing.Point(228, 148);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(62, 23);
            this.uiLabel7.TabIndex = 7;
            this.uiLabel7.Text = "Password";
            //
            // uiTextBox1
            //
            this.uiTextBox1.bindingDataMember = "og_code";
            this.uiTextBox1.bindingDataSource = this.tableBSS;
            this.uiTextBox1.Location = new System.Drawing.Point(120, 8);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(428, 22);
            this.uiTextBox1.TabIndex = 9;
            this.uiTextBox1.Text = "";
            //
            // tableBSS
            //
            this.tableBSS.TableName = "sites_bss_info";
            //
            // btnStart
            //
            this.btnStart.imageSize = new System.Drawing.Size(24, 24);
            this.btnStart.Location = new System.Drawing.Point(396, 148);
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 16;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // txtIP
            //
            this.txtIP.Location = new System.Drawing.Point(120, 36);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = true;
            this.txtIP.Size = new System.Drawing.Size(428, 22);
            this.txtIP.TabIndex = 17;
            this.txtIP.Text = "";
            //
            // uiTextBox3
            //
            this.uiTextBox3.bindingDataMember = "bss_id";
            this.uiTextBox3.bindingDataSource = this.tableBSS;
            this.uiTextBox3.Location = new System.Drawing.Point(120, 64);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(428, 22);
            this.uiTextBox3.TabIndex = 18;
            this.uiTextBox3.Text = "";
            //
            // txtFlag
            //
            this.txtFlag.Location = new System.Drawing.Point(120, 92);
            this.txtFlag.Name = "txtFlag";
            this.txtFlag.ReadOnly = true;
            this.txtFlag.Size = new System.Drawing.Size(428, 22);
            this.txtFlag.TabIndex = 19;
            this.txtFlag.Text = "";
            //
            // uiTextBox5
            //
            this.uiTextBox5.bindingDataMember = "exch_broker_codes";
            this.uiTextBox5.bindingDataSource = this.tableBSS;
            this.uiTextBox5.Location = new System.Drawing.Point(120, 120);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(428, 22);
            this.uiTextBox5.TabIndex = 20;
            this.uiTextBox5.Text = "";
            //
            // uiTextBox6
            //
            this.uiTextBox6.bindingDataMember = "trader_id";
            this.uiTextBox6.bindingDataSource = this.tableBSS;
            this.uiTextBox6.Location = new System.Drawing.Point(120, 148);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox6.TabIndex = 21;
            this.uiTextBox6.Text = "";
            //
            // uiTextBox7
            //
            this.uiTextBox7.bindingDataMember = "trader_pw";
            this.uiTextBox7.bindingDataSource = this.tableBSS;
            this.uiTextBox7.Location = new System.Drawing.Point(296, 148);
            this.uiTextBox7.Name = "uiTextBox7";
            this.uiTextBox7.PasswordChar = '*';
            this.uiTextBox7.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox7.TabIndex = 22;
            this.uiTextBox7.Text = "";
            //
            // btnStop
            //
            this.btnStop.imageSize = new System.Drawing.Size(24, 24);
            this.btnStop.Location = new System.Drawing.Point(476, 148);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 23;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            //
            // uiLabel8
            //
            this.uiLabel8.Location = new System.Drawing.Point(8, 208);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(108, 23);
            this.uiLabel8.TabIndex = 24;
            this.uiLabel8.Text = "Status";
            //
            // txtStatus
            //
            this.txtStatus.Location = new System.Drawing.Point(120, 208);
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
            this.btnRefresh.Location = new System.Drawing.Point(448, 228);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "Refresh Status";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            //
            // uiGroupBox1
            //
            this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.btnTradeRecovery,
                                                                                      this.btnPriceFeed,
                                                                                      this.btnSignOn,
                                                                                      this.btnSignOff,
                                                                                      this.btnChangePwd,
                                                                                      this.txtNewPwd,
                                                                                      this.uiLabel9});
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 320);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(540, 84);
            this.uiGroupBox1.TabIndex = 39;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "Other Trader Functions";
            //
            // btnTradeRecovery
            //
            this.btnTradeRecovery.Text = "Request Full Trade Recovery";
            this.btnTradeRecovery.Location = new System.Drawing.Point(364, 52);
            this.btnTradeRecovery.Name = "btnTradeRecovery";
            this.btnTradeRecovery.Size = new System.Drawing.Size(168, 23);
            this.btnTradeRecovery.imageSize = new System.Drawing.Size(24, 24);
            this.btnTradeRecovery.TabIndex = 29;
            this.btnTradeRecovery.Click += new System.EventHandler(this.btnTradeRecovery_Click);
            //
            // btnPriceFeed
            //
            this.btnPriceFeed.Text = "Enable Price Feed";
            this.btnPriceFeed.Location = new System.Drawing.Point(228, 52);
            this.btnPriceFeed.Name = "btnPriceFeed";
            this.btnPriceFeed.Size = new System.Drawing.Size(132, 23);
            this.btnPriceFeed.imageSize = new System.Drawing.Size(24, 24);
            this.btnPriceFeed.TabIndex = 28;
            this.btnPriceFeed.Click += new System.EventHandler(this.btnPriceFeed_Click);
            //
            // btnSignOn
            //
            this.btnSignOn.Text = "Trader Sign-on";
            this.btnSignOn.Location = new System.Drawing.Point(116, 52);
            this.btnSignOn.Name = "btnSignOn";
            this.btnSignOn.imageSize = new System.Drawing.Size(24, 24);
            this.btnSignOn.Size = new System.Drawing.Size(108, 23);
            this.btnSignOn.TabIndex = 27;
            this.btnSignOn.Click += new System.EventHandler(this.btnSignOn_Click);
            //
            // btnSignOff
            //
            this.btnSignOff.Text = "Trader Sign-off";
            this.btnSignOff.Location = new System.Drawing.Point(12, 52);
            this.btnSignOff.Name = "btnSignOff";
            this.btnSignOff.imageSize = new System.Drawing.Size(24, 24);
            this.btnSignOff.Size = new System.Drawing.Size(100, 23);
            this.btnSignOff.TabIndex = 26;
            this.btnSignOff.Click += new System.EventHandler(this.btnSignOff_Click);
            //
            // btnChangePwd
            //
            this.btnChangePwd.Text = "Change Trader Password";
            this.btnChangePwd.Location = new System.Drawing.Point(216, 24);
            this.btnChangePwd.Name = "btnChangePwd";
            this.btnChangePwd.Size = new System.Drawing.Size(144, 23);
            this.btnChangePwd.imageSize = new System.Drawing.Size(24, 24);
            this.btnChangePwd.TabIndex = 25;
            this.btnChangePwd.Click += new System.EventHandler(this.btnChangePwd_Click);
            //
            // txtNewPwd
            //
            this.txtNewPwd.bindingDataMember = "";
            this.txtNewPwd.Location = new System.Drawing.Point(112, 24);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(96, 22);
            this.txtNewPwd.TabIndex = 24;
            this.txtNewPwd.Text = "";
            //
            // uiLabel9
            //
            this.uiLabel9.Location = new System.Drawing.Point(12, 20);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(96, 23);
            this.uiLabel9.TabIndex = 23;
            this.uiLabel9.Text = "New Password";
            //
            // uiGroupBox2
            //
            this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.txtCrossCancelOG,
                                                                                      this.btnSave,
                                                                                      this.uiLabel10});
            this.uiGroupBox2.Location = new System.Drawing.Point(8, 260);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(540, 52);
            this.uiGroupBox2.TabIndex = 40;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "All Order Cancel Requests Will The Routed To The Following Cross-Device OG";
            //
            // txtCrossCancelOG
            //
            this.txtCrossCancelOG.bindingDataMember = "cross_cancel_og";
            this.txtCrossCancelOG.bindingDataSource = this.tableBSS;
            this.txtCrossCancelOG.Location = new System.Drawing.Point(112, 24);
            this.txtCrossCancelOG.lookupKey = "BSSOG";
            this.txtCrossCancelOG.Name = "txtCrossCancelOG";
            this.txtCrossCancelOG.Size = new System.Drawing.Size(96, 22);
            this.txtCrossCancelOG.TabIndex = 27;
            this.txtCrossCancelOG.Text = "";
            //
            // btnSave
            //
            this.btnSave.Text = "Save";
            this.btnSave.Location = new System.Drawing.Point(216, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.imageSize = new System.Drawing.Size(24, 24);
            this.btnSave.TabIndex = 26;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // uiLabel10
            //
            this.uiLabel10.Location = new System.Drawing.Point(8, 20);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.TabIndex = 6;
            this.uiLabel10.Text = "Cross Device OG";
            //
            // cbMarketDownload
            //
            this.cbMarketDownload.dataType = lib.info.DataType.DT_BOOLEAN;
            this.cbMarketDownload.Location = new System.Drawing.Point(272, 176);
            this.cbMarketDownload.Name = "cbMarketDownload";
            this.cbMarketDownload.Size = new System.Drawing.Size(136, 24);
            this.cbMarketDownload.TabIndex = 41;
            this.cbMarketDownload.Text = "Market Download";
            //
            // cbPriceFeed
            //
            this.cbPriceFeed.dataType = lib.info.DataType.DT_BOOLEAN;
            this.cbPriceFeed.Location = new System.Drawing.Point(420, 176);
            this.cbPriceFeed.Name = "cbPriceFeed";
            this.cbPriceFeed.Size = new System.Drawing.Size(80, 24);
            this.cbPriceFeed.TabIndex = 42;
            this.cbPriceFeed.Text = "Price Feed";
            //
            // cbFullTradeRecovery
            //
            this.cbFullTradeRecovery.dataType = lib.info.DataType.DT_BOOLEAN;
            this.cbFullTradeRecovery.Location = new System.Drawing.Point(120, 176);
            this.cbFullTradeRecovery.Name = "cbFullTradeRecovery";
            this.cbFullTradeRecovery.Size = new System.Drawing.Size(136, 24);
            this.cbFullTradeRecovery.TabIndex = 43;
            this.cbFullTradeRecovery.Text = "Full Trade Recovery";
            //
            // ViewBSSConfig
            //
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.cbFullTradeRecovery,
                                                                          this.cbPriceFeed,
                                                                          this.cbMarketDownload,
                                                                          this.uiGroupBox2,
                                                                          this.uiGroupBox1,
                                                                          this.btnRefresh,
                                                                          this.txtStatus,
                                                                          this.uiLabel8,
                                                                          this.btnStop,
                                                                          this.uiTextBox7,
                                                                          this.uiTextBox6,
                                                                          this.uiTextBox5,
                                                                          this.txtFlag,
                                                                          this.uiTextBox3,
                                                                          this.txtIP,
                                                                          this.btnStart,
                                                                          this.uiTextBox1,
                                                                          this.uiLabel7,
                                                                          this.uiLabel6,
                                                                          this.uiLabel5,
                                                                          this.uiLabel4,
                                                                          this.uiLabel3,
                                                                          this.uiLabel2,
                                                                          this.uiLabel1});
            this.Name = "ViewBSSConfig";
            this.Size = new System.Drawing.Size(560, 416);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBSS)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Procedure to be invoked once the dataset has been populated
        /// </summary>
        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e) {
            // Runs after each open. Checkboxes are ticked only when their column's text is exactly
            // "Y", so "y", an empty value or DBNull all leave them unticked. txtFlag shows the raw
            // column values; for example, Y, N, N, Y gives "MD=Y : PF=N : CTF=N : TR=Y".
            DataRow dr = currentEditingRow(tableBSS);

            //TextBox: txtIP
            string IP = dr["og_ip"] + ":" + dr["og_port"];
            // The actual endpoint is appended only when both of its columns are non-empty. For
            // example, og_ip h1, og_port 100, actual_og_ip h2 and actual_og_port 200 give "h1:100
            // -> h2:200". If either actual column is empty, only "h1:100" is shown.
            if (!Library.isEmpty(dr["actual_og_ip"]) && !Library.isEmpty(dr["actual_og_port"])) {
                IP += " -> " + dr["actual_og_ip"] + ":" + dr["actual_og_port"];
            }
            txtIP.Text = IP;

            //TextBox: txtFlag
            txtFlag.Text =
                "MD=" + dr["market_download"]
                + " : PF=" + dr["price_feed"]
                + " : CTF=" + dr["ctf_notify"]
                + " : TR=" + dr["trade_recovery"];

            //CheckBox: cbMarketDownload
            cbMarketDownload.Checked = (dr["market_download"].ToString() == "Y");

            //CheckBox: cbPriceFeed
            cbPriceFeed.Checked = (dr["price_feed"].ToString() == "Y");

            //CheckBox: cbFullTradeRecovery
            cbFullTradeRecovery.Checked = (dr["trade_recovery"].ToString() == "Y");            

            //Refresh Status
            refreshStatus();

        }
        /// <summary>
        /// Never cancels the open; it only adds the site_id parameter to the parameter row that the
        /// open will use.
        /// </summary>
        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e) {
            e.parameterRow.addParameter("site_id", lib.info.AppInfo.CurrentSecuritySession.site_id);
        }

        /// <summary>
        /// Trader id and password come from the row after the edit is committed, while the three
        /// options come from the checkboxes as they stand now. The message only confirms that the
        /// request was sent, not that the OG started.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e) {
            endCurrentEdit(tableBSS);
            DataRow dr = currentEditingRow(tableBSS);
            IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            BSSStartupOption option = new BSSStartupOption();
            option.trader_id = dr["trader_id"].ToString();
            option.trader_pwd = dr["trader_pw"].ToString();
            option.marketDownload = cbMarketDownload.Checked;
            option.priceFeed = cbPriceFeed.Checked;
            option.fullTradeRecovery = cbFullTradeRecovery.Checked;
            control.startOG(dr["og_code"].ToString(), option);
            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", "=Btn.Start"));

        }

        /// <summary>
        /// Sends the stop request for the row's og_code; as with start, the message reports only
        /// that the request was sent.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e) {
            endCurrentEdit(tableBSS);
            DataRow dr = currentEditingRow(tableBSS);
            IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            control.stopOG(dr["og_code"].ToString());
            ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", "=Btn.Stop"));
        }

        /// <summary>
        /// Only the status column of the first returned row is shown. If findOGInfo returns null or
        /// no rows, txtStatus keeps its previous text rather than being cleared.
        /// </summary>
        private void refreshStatus() {
            endCurrentEdit(tableBSS);
            DataRow dr = currentEditingRow(tableBSS);
            IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
            DataTable dt = control.findOGInfo(dr["og_code"].ToString());
            if (dt != null && dt.Rows.Count > 0) {
                txtStatus.Text = dt.Rows[0]["status"].ToString();
            }
        }

        private void btnRefresh_Click(object sender, System.EventArgs e) {
            refreshStatus();
        }

        /// <summary>
        /// The trader is chosen by the row's trader_id; nothing is sent if the operator answers No.
        /// </summary>
        private void btnSignOff_Click(object sender, System.EventArgs e) {
            if (ClientLib.showConfirm(this, "Sign-Off Trader", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                endCurrentEdit(tableBSS);
                DataRow dr = currentEditingRow(tableBSS);
                IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
                control.traderLogout(dr["og_code"].ToString(), dr["trader_id"].ToString());
                ClientLib.showMessage(this, "Sign-Off Completed");
            }
        }

        private void btnSignOn_Click(object sender, System.EventArgs e) {
            if (ClientLib.showConfirm(this, "Sign-On Trader", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                endCurrentEdit(tableBSS);
                DataRow dr = currentEditingRow(tableBSS);
                IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
                // Uses trader_pw as committed from the password box, so an edited but unsaved
                // password is the one used for sign-on.
                control.traderLogin(dr["og_code"].ToString(), dr["trader_id"].ToString(), dr["trader_pw"].ToString());
                ClientLib.showMessage(this, "Sign-On Completed");
            }
        }

        private void btnChangePwd_Click(object sender, System.EventArgs e) {
            if (ClientLib.showConfirm(this, "Change Trader Password", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                endCurrentEdit(tableBSS);
                DataRow dr = currentEditingRow(tableBSS);
                IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);

                // The message code and tag numbers are passed as given. The tags carry, in order,
                // the row's trader id, the row's current password and the text of txtNewPwd.
                // txtNewPwd is not checked, so its contents, even when empty, go into the message.
                BSSMessage message = new BSSMessage("9003");
                message.setTagValue("99298", dr["trader_id"].ToString());
                message.setTagValue("99589", dr["trader_pw"].ToString());
                message.setTagValue("99588", txtNewPwd.Text);

                string ogCode = dr["og_code"].ToString();
                // The message is sent synchronously to the market returned by getDefaultMarket for
                // this OG. The row's trader_pw is not updated afterwards, so a later sign-on still
                // uses the old value unless it is edited.
                string market = control.getDefaultMarket(ogCode);
                control.sendSyncBSSMessage(ogCode, market, message);
                ClientLib.showMessage(this, "Change Trader Password Has Been Changed");
            }
        }

        /// <summary>
        /// Only cross_cancel_og is sent to changeBSSInfo; no other column of the row is saved by
        /// this button.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e) {
            endCurrentEdit(tableBSS);
            DataRow dr = currentEditingRow(tableBSS);

            IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);

            ParameterRow parActual = new ParameterRow();                        
            string ogCode = dr["og_code"].ToString();
            string newCrossCancelOG = dr["cross_cancel_og"].ToString();

            // If og_code is OG1, a cross_cancel_og of OG1 throws before the server is contacted,
            // while OG2 goes through. An empty value passes this check whenever og_code is
            // non-empty.
            if (ogCode == newCrossCancelOG) {
                throw new System.Exception("Cross Device OG Cannot Equal To Current OG");
            }

            parActual.addParameter("cross_cancel_og", newCrossCancelOG);

            control.changeBSSInfo(ogCode, parActual);
            
            ClientLib.showMessage(this, "Cross Device Order Cancel OG Has Been Changed");
        }

        private void btnPriceFeed_Click(object sender, System.EventArgs e) {
            if (ClientLib.showConfirm(this, "Enable Price Feed For This OG", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                // Here the controller is fetched before the edit is committed; the order does not
                // matter, because the controller lookup does not read the row.
                IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
                endCurrentEdit(tableBSS);
                DataRow dr = currentEditingRow(tableBSS);
                
                string ogCode = dr["og_code"].ToString();
                control.requestPriceFeed(ogCode);
                ClientLib.showMessage(this, "Price Feed Request Has Been Sent");
            }
        }

        private void btnTradeRecovery_Click(object sender, System.EventArgs e) {
            if (ClientLib.showConfirm(this, "Request Full Trade Recovery For This OG", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                IBSSController control = (IBSSController)ObjectRepository.getServerService(MTSServiceNames.BSSController);
                endCurrentEdit(tableBSS);
                DataRow dr = currentEditingRow(tableBSS);

                string ogCode = dr["og_code"].ToString();
                // Passes a fixed true whatever cbFullTradeRecovery shows; that checkbox affects
                // only start requests.
                control.requestTradeRecovery(ogCode, true);
                ClientLib.showMessage(this, "Full Trade Recovery Request Has Been Sent");
            }

        }

    }
}
