/*
 * A trade screen built on the special order input view. It lists the day's exchange trades in a
 * grid and sends reject or reclassification messages for the selected rows. Each retrieve button
 * clears the data set and runs a named query with a message id and the server date. It then merges
 * the result into the table the grid is bound to. The reject and change handlers build one
 * BSSMessage per selected row and send it through the BSS controller, routed by the row's og_code
 * and the product's exch_info_1. resetScreen and saveBefore set defaults and exchange-specific
 * fields for the inherited order-save path.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;
using lib.util;

#endregion

namespace obmeno.ui.veltevel.bss
{
    public class ViewBSSTrades : ViewSpecialOrderInput
    {
        #region Components

        /// <summary>
        /// Holds tableTrades as its only table. The retrieve handlers clear it and merge query
        /// results into it, so the bound grid refreshes without being rebound.
        /// </summary>
        private System.Data.DataSet dataSet;
        /// <summary>
        /// Its designer columns set what the grid layout shows. Merge adds any extra columns the
        /// query returns, such as og_code, which the send handlers read.
        /// </summary>
        private System.Data.DataTable tableTrades;
        private UIGroupBox uiGroupBox1;
        private UILabel uiLabel7;
        private UITextBox txtBroker;
        private UIButton btnReject;
        private UIButton btnChangeClass;
        private UIGrid gridTrades;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private UILabel uiLabel4;
        private UITextBox txtShortsell;
        private UILabel uiLabel8;
        private UILabel uiLabel9;
        private UITextBox txtOrigin;
        private UITextBox txtHedge;
        private UIButton btnRetrieveManual;
        private UIButton btnRetrieveCTF;
        private UILabel uiLabel11;
        private UILabel uiLabel12;
        private UIButton btnRetrieveAutomatch;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private ComboBox txtType;
        private UICheckBox cbPriceWarning;
        private System.Data.DataColumn dataColumn15;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructors

        public ViewBSSTrades()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            Janus.Windows.GridEX.GridEXLayout txtBS_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridTrades_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSet = new System.Data.DataSet();
            this.tableTrades = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.gridTrades = new lib.ui.control.UIGrid();
            this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.txtBroker = new lib.ui.control.UITextBox();
            this.btnRetrieveManual = new lib.ui.control.UIButton();
            this.btnChangeClass = new lib.ui.control.UIButton();
            this.btnReject = new lib.ui.control.UIButton();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.txtShortsell = new lib.ui.control.UITextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.txtOrigin = new lib.ui.control.UITextBox();
            this.txtHedge = new lib.ui.control.UITextBox();
            this.btnRetrieveCTF = new lib.ui.control.UIButton();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.uiLabel12 = new lib.ui.control.UILabel();
            this.btnRetrieveAutomatch = new lib.ui.control.UIButton();
            this.txtType = new System.Windows.Forms.ComboBox();
            this.cbPriceWarning = new lib.ui.control.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrades)).BeginInit();
            this.SuspendLayout();
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(256, 104);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(88, 104);
            // 
            // txtProduct
            // 
            this.txtProduct.activeOnly = false;
            this.txtProduct.Location = new System.Drawing.Point(88, 80);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(88, 56);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(480, 104);
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtBS_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gri" +
                "dEXLayoutData>";
            this.txtBS.DesignTimeLayout = txtBS_DesignTimeLayout;
            this.txtBS.Location = new System.Drawing.Point(88, 32);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(8, 32);
            // 
            // txtExchange
            // 
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gri" +
                "dEXLayoutData>";
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
            this.txtExchange.Location = new System.Drawing.Point(536, 12);
            this.txtExchange.Visible = false;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(192, 80);
            this.lblProductName.Size = new System.Drawing.Size(336, 23);
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new System.Drawing.Point(192, 56);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(8, 80);
            // 
            // lblClient
            // 
            this.lblClient.Location = new System.Drawing.Point(8, 56);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(192, 104);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(8, 104);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableTrades});
            // 
            // tableTrades
            // 
            this.tableTrades.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15});
            this.tableTrades.TableName = "veltevel_ams_trades";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "trade_side";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "scty_code";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "trade_price";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "trade_qty";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "status";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "trade_class_origin";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "trade_class_hedge";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "trade_class_shortsell";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "buy_broker_num";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "sell_broker_num";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "trade_comment";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "create_time";
            this.dataColumn12.DataType = typeof(System.DateTime);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "public_trade_type";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "trade_type";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "trade_ref_group";
            // 
            // gridTrades
            // 
            this.gridTrades.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridTrades.DataSource = this.tableTrades;
            gridTrades_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>veltevel_ams_manual_trades</Caption><Columns " +
                "Collection=\"true\"><Column0 ID=\"status\"><Caption>Status</Caption><DataMember>stat" +
                "us</DataMember><Key>status</Key><Position>0</Position><Width>44</Width></Column" +
                "0><Column1 ID=\"trade_side\"><Caption>B/S</Caption><DataMember>trade_side</DataMemb" +
                "er><Key>trade_side</Key><Position>1</Position><Width>30</Width></Column1><Colum" +
                "n2 ID=\"scty_code\"><Caption>Stock</Caption><DataMember>scty_code</DataMember><Key" +
                ">scty_code</Key><Position>2</Position><Width>53</Width></Column2><Column3 ID=\"tr" +
                "ade_price\"><Caption>Price</Caption><DataMember>trade_price</DataMember><FormatSt" +
                "ring>c</FormatString><Key>trade_price</Key><Position>3</Position><TextAlignment>" +
                "Far</TextAlignment><Width>57</Width></Column3><Column4 ID=\"trade_qty\"><Caption>Q" +
                "ty</Caption><DataMember>trade_qty</DataMember><FormatString>c</FormatString><Key" +
                ">trade_qty</Key><Position>4</Position><TextAlignment>Far</TextAlignment><Width>6" +
                "8</Width></Column4><Column5 ID=\"trade_class_shortsell\"><Caption>Shortsell</Capti" +
                "on><DataMember>trade_class_shortsell</DataMember><Key>trade_class_shortsell</Key>" +
                "<Position>5</Position><Width>21</Width></Column5><Column6 ID=\"trade_class_origin" +
                "\"><Caption>Origin</Caption><DataMember>trade_class_origin</DataMember><Key>trade_" +
                "class_origin</Key><Position>6</Position><Width>20</Width></Column6><Column7 ID=\"" +
                "trade_class_hedge\"><Caption>Hedge</Caption><DataMember>trade_class_hedge</DataMem" +
                "ber><Key>trade_class_hedge</Key><Position>7</Position><Width>20</Width></Column7" +
                "><Column8 ID=\"public_trade_type\"><Caption>PType</Caption><DataMember>public_trad" +
                "e_type</DataMember><Key>public_trade_type</Key><Position>8</Position><Width>21</" +
                "Width></Column8><Column9 ID=\"trade_type\"><Caption>Type</Caption><DataMember>trad" +
                "e_type</DataMember><Key>trade_type</Key><Position>9</Position><Width>21</Width><" +
                "/Column9><Column10 ID=\"buy_broker_num\"><Caption>Buy Broker</Caption><DataMember>b" +
                "uy_broker_num</DataMember><Key>buy_broker_num</Key><Position>10</Position><Width" +
                ">55</Width></Column10><Column11 ID=\"sell_broker_num\"><Caption>Sell Broker</Captio" +
                "n><DataMember>sell_broker_num</DataMember><Key>sell_broker_num</Key><Position>11<" +
                "/Position><Width>56</Width></Column11><Column12 ID=\"create_time\"><Caption>Input T" +
                "ime</Caption><DataMember>create_time</DataMember><DefaultGroupFormatString>d</Def" +
                "aultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>g</FormatSt" +
                "ring><Key>create_time</Key><Position>12</Position><Width>153</Width></Column12><" +
                "Column13 ID=\"trade_comment\"><Caption>Comment</Caption><DataMember>trade_comment</D" +
                "ataMember><Key>trade_comment</Key><Position>13</Position></Column13><Column14 ID=\"" +
                "trade_ref_group\"><Caption>Trade Ref</Caption><DataMember>trade_ref_group</DataMem" +
                "ber><Key>trade_ref_group</Key><Position>14</Position></Column14></Columns><Group" +
                "Condition ID=\"\" /><Key>veltevel_ams_manual_trades</Key></RootTable></GridEXLayoutDat" +
                "a>";
            this.gridTrades.DesignTimeLayout = gridTrades_DesignTimeLayout;
            this.gridTrades.gridAttribute.allowAddNew = false;
            this.gridTrades.gridAttribute.allowDelete = false;
            this.gridTrades.gridAttribute.allowEdit = false;
            this.gridTrades.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowSelect;
            this.gridTrades.gridAttribute.columnAutoResize = false;
            this.gridTrades.Location = new System.Drawing.Point(8, 172);
            this.gridTrades.Name = "gridTrades";
            this.gridTrades.Size = new System.Drawing.Size(632, 176);
            this.gridTrades.TabIndex = 1;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 132);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(628, 4);
            this.uiGroupBox1.TabIndex = 38;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "";
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(340, 104);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(84, 23);
            this.uiLabel7.TabIndex = 52;
            this.uiLabel7.Text = "Counter Broker";
            // 
            // txtBroker
            // 
            this.txtBroker.Location = new System.Drawing.Point(428, 104);
            this.txtBroker.Name = "txtBroker";
            this.txtBroker.Size = new System.Drawing.Size(48, 22);
            this.txtBroker.TabIndex = 51;
            this.txtBroker.Text = "";
            // 
            // btnRetrieveManual
            // 
            this.btnRetrieveManual.imageSize = new System.Drawing.Size(24, 24);
            this.btnRetrieveManual.Location = new System.Drawing.Point(12, 144);
            this.btnRetrieveManual.Name = "btnRetrieveManual";
            this.btnRetrieveManual.Size = new System.Drawing.Size(196, 24);
            this.btnRetrieveManual.TabIndex = 4;
            this.btnRetrieveManual.Text = "Retrieve Non-automachted Trades";
            this.btnRetrieveManual.Click += new System.EventHandler(this.btnRetrieveManual_Click);
            // 
            // btnChangeClass
            // 
            this.btnChangeClass.imageSize = new System.Drawing.Size(24, 24);
            this.btnChangeClass.Location = new System.Drawing.Point(228, 356);
            this.btnChangeClass.Name = "btnChangeClass";
            this.btnChangeClass.Size = new System.Drawing.Size(124, 24);
            this.btnChangeClass.TabIndex = 3;
            this.btnChangeClass.Text = "Change Classification";
            this.btnChangeClass.Click += new System.EventHandler(this.btnChangeClass_Click);
            // 
            // btnReject
            // 
            this.btnReject.imageSize = new System.Drawing.Size(24, 24);
            this.btnReject.Location = new System.Drawing.Point(356, 356);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(88, 24);
            this.btnReject.TabIndex = 2;
            this.btnReject.Text = "Reject Trades";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 352);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(48, 23);
            this.uiLabel4.TabIndex = 58;
            this.uiLabel4.Text = "Shortsell";
            // 
            // txtShortsell
            // 
            this.txtShortsell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShortsell.Location = new System.Drawing.Point(60, 356);
            this.txtShortsell.Name = "txtShortsell";
            this.txtShortsell.Size = new System.Drawing.Size(24, 22);
            this.txtShortsell.TabIndex = 57;
            this.txtShortsell.Text = "";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(88, 352);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(36, 23);
            this.uiLabel8.TabIndex = 59;
            this.uiLabel8.Text = "Origin";
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(156, 352);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(40, 23);
            this.uiLabel9.TabIndex = 60;
            this.uiLabel9.Text = "Hedge";
            // 
            // txtOrigin
            // 
            this.txtOrigin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrigin.Location = new System.Drawing.Point(128, 356);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new System.Drawing.Size(24, 22);
            this.txtOrigin.TabIndex = 61;
            this.txtOrigin.Text = "";
            // 
            // txtHedge
            // 
            this.txtHedge.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHedge.Location = new System.Drawing.Point(200, 356);
            this.txtHedge.Name = "txtHedge";
            this.txtHedge.Size = new System.Drawing.Size(24, 22);
            this.txtHedge.TabIndex = 62;
            this.txtHedge.Text = "";
            // 
            // btnRetrieveCTF
            // 
            this.btnRetrieveCTF.imageSize = new System.Drawing.Size(24, 24);
            this.btnRetrieveCTF.Location = new System.Drawing.Point(212, 144);
            this.btnRetrieveCTF.Name = "btnRetrieveCTF";
            this.btnRetrieveCTF.Size = new System.Drawing.Size(92, 24);
            this.btnRetrieveCTF.TabIndex = 63;
            this.btnRetrieveCTF.Text = "Retrieve CTF";
            this.btnRetrieveCTF.Click += new System.EventHandler(this.btnRetrieveCTF_Click);
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(12, 8);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(76, 23);
            this.uiLabel11.TabIndex = 68;
            this.uiLabel11.Text = "Type";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(188, 8);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(344, 24);
            this.uiLabel12.TabIndex = 69;
            this.uiLabel12.Text = "(L - Odd/Special Lot, M - Manual, R - Preopen, V - Overseas)";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRetrieveAutomatch
            // 
            this.btnRetrieveAutomatch.imageSize = new System.Drawing.Size(24, 24);
            this.btnRetrieveAutomatch.Location = new System.Drawing.Point(308, 144);
            this.btnRetrieveAutomatch.Name = "btnRetrieveAutomatch";
            this.btnRetrieveAutomatch.Size = new System.Drawing.Size(168, 24);
            this.btnRetrieveAutomatch.TabIndex = 70;
            this.btnRetrieveAutomatch.Text = "Retrieve Auto-matched Trades";
            this.btnRetrieveAutomatch.Click += new System.EventHandler(this.btnRetrieveAutomatch_Click);
            // 
            // txtType
            // 
            this.txtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtType.Items.AddRange(new object[] {
            "L",
            "M",
            "R",
            "V"});
            this.txtType.Location = new System.Drawing.Point(88, 8);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(96, 20);
            this.txtType.TabIndex = 71;
            // 
            // cbPriceWarning
            // 
            this.cbPriceWarning.Checked = true;
            this.cbPriceWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPriceWarning.dataType = lib.info.DataType.@string;
            this.cbPriceWarning.Location = new System.Drawing.Point(528, 104);
            this.cbPriceWarning.Name = "cbPriceWarning";
            this.cbPriceWarning.TabIndex = 72;
            this.cbPriceWarning.Text = "Price Warning";
            // 
            // ViewBSSTrades
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblProductName,
            this.lblClientName,
            this.lblProduct,
            this.lblClient,
            this.lblQty,
            this.lblPrice,
            this.txtExchange,
            this.lblBS,
            this.txtQty,
            this.txtPrice,
            this.txtCacc,
            this.btnSave,
            this.txtBS,
            this.txtProduct,
            this.cbPriceWarning,
            this.txtType,
            this.btnRetrieveAutomatch,
            this.uiLabel12,
            this.uiLabel11,
            this.btnRetrieveCTF,
            this.txtHedge,
            this.txtOrigin,
            this.uiLabel9,
            this.uiLabel8,
            this.uiLabel4,
            this.txtShortsell,
            this.uiGroupBox1,
            this.uiLabel7,
            this.txtBroker,
            this.btnReject,
            this.gridTrades,
            this.btnRetrieveManual,
            this.btnChangeClass});
            this.Name = "ViewBSSTrades";
            this.Size = new System.Drawing.Size(652, 392);
            this.Load += new System.EventHandler(this.ViewBSSTrades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTrades)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private void btnSave_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends one synchronous reject message per selected row. The confirmation after the loop
        /// appears even when no row is selected.
        /// </summary>
        private void btnReject_Click(object sender, System.EventArgs e)
        {
            foreach (DataRow aRow in gridTrades.getSelectedRows())
            {
                // The cache and controller services are looked up again on every pass rather than
                // once before the loop.
                cache.ICommonCacheService cacheService = (cache.ICommonCacheService) (lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService)) ;
                obmeno.veltevel.bss.BSSMessage aMsg = new obmeno.veltevel.bss.BSSMessage("5592");

                string sSCTY = aRow["scty_code"].ToString();

                // The product is looked up by its formatted code. Only the first matching row is
                // used, and only for its exch_info_1 routing value.
                DataTable stocks = cacheService.findProductByCode("VELTEVEL", obmeno.info.MTSInfo.formatProductCode("VELTEVEL" ,sSCTY));
                aMsg.setTagValue("2035B", sSCTY);
                aMsg.setTagValue("99659", aRow["trade_ref_group"].ToString());
                aMsg.setTagValue("4035A", aRow["trade_qty"].ToString());
                aMsg.setTagValue("2032L", aRow["trade_price"].ToString());
                // The broker comes from the row's own side. For example, side "B" with buy broker
                // "12" becomes "0012" after left padding to four digits. Any other side uses the
                // sell broker.
                string sBroker = aRow["trade_side"].ToString() == "B" ? aRow["buy_broker_num"].ToString() : aRow["sell_broker_num"].ToString();
                aMsg.broker = Library.padLeft(sBroker, 4, '0');

                obmeno.veltevel.bss.IBSSController  controller = (obmeno.veltevel.bss.IBSSController ) (lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.BSSController)) ;
                // og_code has no designer column, so it is present only when the retrieve query
                // returned it.
                controller.sendSyncBSSMessage(aRow["og_code"].ToString(),stocks.Rows[0]["exch_info_1"].ToString(),aMsg) ;
            }


            lib.util.ClientLib.showMessage(this, "Trade Reject Request Sent") ;
        }

        /// <summary>
        /// Builds the same row identification as the reject handler under a different message id.
        /// It adds the trade side and the three classification codes.
        /// </summary>
        private void btnChangeClass_Click(object sender, System.EventArgs e)
        {
            foreach (DataRow aRow in gridTrades.getSelectedRows())
            {
                cache.ICommonCacheService cacheService = (cache.ICommonCacheService) (lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.CommonCacheService)) ;
                obmeno.veltevel.bss.BSSMessage aMsg = new obmeno.veltevel.bss.BSSMessage("1592");

                string sSCTY = aRow["scty_code"].ToString();
                DataTable stocks = cacheService.findProductByCode("VELTEVEL", obmeno.info.MTSInfo.formatProductCode("VELTEVEL" ,sSCTY));
                aMsg.setTagValue("2035B", sSCTY);
                aMsg.setTagValue("99659", aRow["trade_ref_group"].ToString());
                aMsg.setTagValue("99453", aRow["trade_side"].ToString());
                aMsg.setTagValue("2032L", aRow["trade_price"].ToString());
                // The three classification boxes force upper case. Their current values are
                // applied unchanged to every selected row.
                aMsg.setTagValue("99296", this.txtOrigin.Text);	
                aMsg.setTagValue("99295", this.txtHedge.Text);	
                aMsg.setTagValue("99297", this.txtShortsell.Text);
                string sBroker = aRow["trade_side"].ToString() == "B" ? aRow["buy_broker_num"].ToString() : aRow["sell_broker_num"].ToString();
                aMsg.broker = Library.padLeft(sBroker, 4, '0');

                obmeno.veltevel.bss.IBSSController  controller = (obmeno.veltevel.bss.IBSSController ) (lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.BSSController)) ;
                controller.sendSyncBSSMessage(aRow["og_code"].ToString(),stocks.Rows[0]["exch_info_1"].ToString(),aMsg) ;
            }

            lib.util.ClientLib.showMessage(this, "Trade Classification Change Request Sent") ;
        }

        private void btnRetrieveCTF_Click(object sender, System.EventArgs e)
        {
            // Clear removes rows but keeps the table schema, so the previous retrieval disappears
            // even if the new query returns nothing.
            this.dataSet.Clear();
            lib.data.ParameterRow aRow = new lib.data.ParameterRow() ;
            aRow.addParameter("msg_id", "8519");
            aRow.addParameter("today", lib.util.ClientLib.getServerSysDate()) ;
			System.Data.DataTable trades = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewBSSTrades.GetCTF", aRow);
            // Renaming the result to the existing table's name makes Merge fill tableTrades
            // instead of adding a second table the grid would not show.
            trades.TableName = this.tableTrades.TableName;
            dataSet.Merge(trades);
        }

        private void btnRetrieveManual_Click(object sender, System.EventArgs e)
        {
            this.dataSet.Clear();
            lib.data.ParameterRow aRow = new lib.data.ParameterRow() ;
            aRow.addParameter("msg_id", "7519");
            aRow.addParameter("today", lib.util.ClientLib.getServerSysDate()) ;
			System.Data.DataTable trades = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewBSSTrades.GetNonAMTrades", aRow);
            trades.TableName = this.tableTrades.TableName;
            dataSet.Merge(trades);
        }

        private void btnRetrieveAutomatch_Click(object sender, System.EventArgs e)
        {
            this.dataSet.Clear();
            lib.data.ParameterRow aRow = new lib.data.ParameterRow() ;
            // Uses the same message id and date as the manual retrieval. Only the named query
            // differs.
            aRow.addParameter("msg_id", "7519");
            aRow.addParameter("today", lib.util.ClientLib.getServerSysDate()) ;
			System.Data.DataTable trades = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewBSSTrades.GetAMTrades", aRow);
            trades.TableName = this.tableTrades.TableName;
            dataSet.Merge(trades);
        }

        private void ViewBSSTrades_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fixes the product lookup to the VELTEVEL exchange, clears the counter broker and
        /// defaults the type to "M" before the base reset runs.
        /// </summary>
        protected override void resetScreen()
        {
            this.txtProduct.exchangeCode = "VELTEVEL";
            this.txtBroker.Text = null;
            this.txtType.Text = "M";
            base.resetScreen () ;
        }

        /// <summary>
        /// Marks the order as an exchange trade and packs the screen's extra fields into
        /// exch_order_info as a name/value string.
        /// </summary>
        protected override void saveBefore(obmeno.order.OrderInputInfo a_info)
        {
            a_info.order_class = obmeno.order.OrderClass.ExchangeTrade;
            lib.util.NameValuePairs nvp = new NameValuePairs();
            nvp["TradeCBroker"] = this.txtBroker.Text;
            nvp["TradeType"] = this.txtType.Text;
            // A checked box sends "B" and an unchecked one sends "N". The box starts checked, as
            // set in the designer.
            nvp["CNFMFlag"] = cbPriceWarning.Checked ? "B" : "N";
            a_info.exch_order_info = nvp.ToString();
        }
    }
}
