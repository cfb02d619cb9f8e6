/*
 * A read-only order enquiry view. It fetches one order from the trading engine, either by a number
 * typed into the order number box or by an id picked from a lookup dialog. The order is merged
 * into a shared dataset whose first orders row feeds every bound header control. The trade, trade
 * detail, amendment, approval and charge tabs are filled lazily, the first time each tab is shown
 * for the current order, and the pageLoaded table stops a tab from being fetched twice. Feature
 * settings hide the external enquiry link and the charges tab, and the clear task empties the data
 * and reopens order number entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.info;
using lib.ui;

using System.Collections;
using Janus.Windows.GridEX;
using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;

namespace obmeno.ui
{
    public class ViewOrderEnquiry : lib.ui.form.UIFunctionFormView
    {
        private UINumericTextBox uiNumericTextBox4;
        private UINumericTextBox uiNumericTextBox2;
        private UITextBox uiTextBox5;
        private UITextBox uiTextBox4;
        private UITextBox uiTextBox3;
        private UITextBox uiTextBox2;
        private lib.ui.control.UILabel uiLabel9;
        private lib.ui.control.UILabel uiLabel5;
        private lib.ui.control.UILabel uiLabel4;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UILabel uiLabel1;
        private lib.ui.control.UILabel uiLabel6;
        private lib.ui.control.UIGridColumnStyle gsPrice;
        private lib.ui.control.UIGridColumnStyle gsQty;
        private lib.ui.control.UIGridColumnStyle gsCreateTime;
        protected lib.ui.form.UITaskAction taskClear;
        private lib.ui.control.UITextBox txtOrderNo;
        private lib.ui.control.UIButton btnSearch;
        private lib.ui.control.UITextBox uiTextBox1;
        private lib.ui.control.UILabel uiLabel7;
        private obmeno.control.LabelBuySell lblBS;
        private obmeno.control.LabelOrderStatus lblStatus;
        private obmeno.control.LabelOrderType lblOrderType;
        /// <summary>
        /// Protected so derived views can reach the tab pages; refreshCurrentPage decides what to
        /// fetch by comparing its SelectedTab with each page field.
        /// </summary>
        protected lib.ui.control.UITabControl pagesGrid;
        private System.Windows.Forms.TabPage pageAmendment;
        private UIGrid uiGrid1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set of tab pages already filled for the current order, keyed by the TabPage itself. Only
        /// retrieveOrder empties it, so each newly retrieved order starts with every tab unloaded.
        /// </summary>
        IDictionary pageLoaded = new Hashtable();
        private lib.ui.control.UIGridColumnStyle gsBuyBroker;
        private lib.ui.control.UIGridColumnStyle gsSellBroker;
        /// <summary>
        /// Row 0 is the current order and the source for every bound header control. After a merge
        /// it also carries columns from the service, such as order_id, exec_qty and exec_amt, that
        /// the designer schema does not declare.
        /// </summary>
        protected System.Data.DataTable tableOrders;
        private System.Data.DataTable tableTrades;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataTable tableAmendment;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        /// <summary>
        /// Holds all six tables; a DataTable merged into it lands in the table whose name matches,
        /// which is why fetched tables are renamed before merging.
        /// </summary>
        protected System.Data.DataSet dsOrders;
        private UIGrid uiGrid2;
        private UIGridColumnStyle uiGridColumnStyle1;
        private UIGridColumnStyle uiGridColumnStyle2;
        private UIGridColumnStyle uiGridColumnStyle3;
        private UIGridColumnStyle uiGridColumnStyle4;
        private UIGridColumnStyle uiGridColumnStyle5;
        private System.Data.DataColumn dataColumn11;
        private UIGridColumnStyle uiGridColumnStyle6;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private TabPage pageApproval;
        private UIGrid uiGrid3;
        private System.Data.DataTable tableApproval;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private UIGridColumnStyle uiGridColumnStyle7;
        private UIGridColumnStyle uiGridColumnStyle8;
        private UIGridColumnStyle uiGridColumnStyle9;
        private UIGridColumnStyle uiGridColumnStyle10;
        private System.Data.DataColumn dataColumn29;
        private UIGridColumnStyle uiGridColumnStyle11;
        private UILinkLabel linkQUARITIXEnquiry;
        private TabPage pageTrade;
        private TabPage pageTradeDetail;
        private UIGrid uiGrid4;
        private System.Data.DataTable tableTradeDetail;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private obmeno.control.TextBoxPrice textBoxPrice2;
        private UIGridColumnStyle uiGridColumnStyle12;
        private System.Data.DataColumn dataColumn35;
        private UIGridColumnStyle gsTradeInfo;
        private UITextBox uiTextBox6;
        private lib.ui.control.UILabel uiLabel8;
        private lib.ui.control.UILabel uiLabel10;
        private UITextBox uiTextBox7;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private UITextBox uiTextBox8;
        private lib.ui.control.UILabel uiLabel11;
        private System.Data.DataColumn dataColumn41;
        private UIGridColumnStyle gsAmendCondition;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn42;
        private UIGridColumnStyle gsBSFlag;
        private UIGridColumnStyle gsProduct;
        private System.Data.DataColumn dataColumn43;
        private System.Data.DataColumn dataColumn44;
        private UIGridColumnStyle gsDetailBS;
        private UIGridColumnStyle gsDetailProduct;
        private System.Data.DataColumn dataColumn45;
        private UIGridColumnStyle uiGridColumnStyle13;
        private UIGridColumnStyle uiGridColumnStyle14;
        private UIGridColumnStyle uiGridColumnStyle15;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private TabPage pageCharge;
        private DataTable tableCharges;
        private DataColumn dataColumn49;
        private DataColumn dataColumn50;
        private UIGrid uiGrid5;
        private UIGridColumnStyle gsName;
        private UIGridColumnStyle gsAmount;
        private UITextBox uiTextBox9;

        /// <summary>
        /// Builds the designer controls first, because init then changes btnSearch and removes a
        /// tab from pagesGrid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderEnquiry()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
            init();
        }

        #region Initialization

        /// <summary>
        /// Sets the localized caption and hides the external enquiry link unless the current
        /// feature value is exactly "Y"; any other value, including an empty one, hides it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();
            Text = ClientInfo.msg("Func.MTS.OrderEnquiry");

            if(obmeno.info.MTSClientInfo.CurrentFeature.ShowQUARITIXOrderEnquiry!="Y"){
                this.linkQUARITIXEnquiry.Visible=false;
            }
        }

        /// <summary>
        /// Changes only the search button's visibility; txtOrderNo is enabled and disabled
        /// separately by retreiveOrderInfo and taskClear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setEnquiryMode(bool a_enabled)
        {
            this.btnSearch.Visible = a_enabled;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void init()
        {
            setEnquiryMode(true);

            // A removed page can never become SelectedTab, so refreshCurrentPage never reaches the
            // charge branch while this feature is off.
            if (!obmeno.info.MTSClientInfo.CurrentFeature.ShowOrderChargesBreakdown)
                pagesGrid.Controls.Remove(this.pageCharge);
        }

        /// <summary>
        /// The components container owns the column styles and taskClear, which were all created
        /// with it in InitializeComponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderEnquiry));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
            this.tableOrders = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.uiNumericTextBox2 = new lib.ui.control.UINumericTextBox();
            this.uiTextBox5 = new lib.ui.control.UITextBox();
            this.uiTextBox4 = new lib.ui.control.UITextBox();
            this.uiTextBox3 = new lib.ui.control.UITextBox();
            this.uiTextBox2 = new lib.ui.control.UITextBox();
            this.txtOrderNo = new lib.ui.control.UITextBox();
            this.uiLabel9 = new lib.ui.control.UILabel();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel6 = new lib.ui.control.UILabel();
            this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCreateTime = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBuyBroker = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsSellBroker = new lib.ui.control.UIGridColumnStyle(this.components);
            this.taskClear = new lib.ui.form.UITaskAction(this.components);
            this.btnSearch = new lib.ui.control.UIButton();
            this.uiTextBox1 = new lib.ui.control.UITextBox();
            this.uiLabel7 = new lib.ui.control.UILabel();
            this.pagesGrid = new lib.ui.control.UITabControl();
            this.pageTrade = new System.Windows.Forms.TabPage();
            this.uiGrid1 = new lib.ui.control.UIGrid();
            this.tableTrades = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.gsBSFlag = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProduct = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageTradeDetail = new System.Windows.Forms.TabPage();
            this.uiGrid4 = new lib.ui.control.UIGrid();
            this.tableTradeDetail = new System.Data.DataTable();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.gsTradeInfo = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDetailBS = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsDetailProduct = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageAmendment = new System.Windows.Forms.TabPage();
            this.uiGrid2 = new lib.ui.control.UIGrid();
            this.tableAmendment = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.uiGridColumnStyle1 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle2 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle3 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle4 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle6 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle5 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle12 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAmendCondition = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle13 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle14 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle15 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageApproval = new System.Windows.Forms.TabPage();
            this.uiGrid3 = new lib.ui.control.UIGrid();
            this.tableApproval = new System.Data.DataTable();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.uiGridColumnStyle7 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle8 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle9 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle10 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.uiGridColumnStyle11 = new lib.ui.control.UIGridColumnStyle(this.components);
            this.pageCharge = new System.Windows.Forms.TabPage();
            this.uiGrid5 = new lib.ui.control.UIGrid();
            this.tableCharges = new System.Data.DataTable();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsAmount = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dsOrders = new System.Data.DataSet();
            this.linkQUARITIXEnquiry = new lib.ui.control.UILinkLabel();
            this.uiTextBox6 = new lib.ui.control.UITextBox();
            this.uiLabel8 = new lib.ui.control.UILabel();
            this.uiLabel10 = new lib.ui.control.UILabel();
            this.uiTextBox7 = new lib.ui.control.UITextBox();
            this.uiTextBox8 = new lib.ui.control.UITextBox();
            this.uiLabel11 = new lib.ui.control.UILabel();
            this.textBoxPrice2 = new obmeno.control.TextBoxPrice();
            this.lblStatus = new obmeno.control.LabelOrderStatus();
            this.lblOrderType = new obmeno.control.LabelOrderType();
            this.lblBS = new obmeno.control.LabelBuySell();
            this.uiTextBox9 = new lib.ui.control.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).BeginInit();
            this.pagesGrid.SuspendLayout();
            this.pageTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).BeginInit();
            this.pageTradeDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTradeDetail)).BeginInit();
            this.pageAmendment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAmendment)).BeginInit();
            this.pageApproval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableApproval)).BeginInit();
            this.pageCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCharges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // taskCollection
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskClear});
            // 
            // uiNumericTextBox4
            // 
            this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
            this.uiNumericTextBox4.bindingDataSource = this.tableOrders;
            this.uiNumericTextBox4.DecimalDigits = 0;
            this.uiNumericTextBox4.Location = new System.Drawing.Point(400, 104);
            this.uiNumericTextBox4.Name = "uiNumericTextBox4";
            this.uiNumericTextBox4.ReadOnly = true;
            this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 22);
            this.uiNumericTextBox4.TabIndex = 49;
            this.uiNumericTextBox4.TabStop = false;
            this.uiNumericTextBox4.Text = "0";
            this.uiNumericTextBox4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox4.WordWrap = false;
            // 
            // tableOrders
            // 
            this.tableOrders.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn41,
            this.dataColumn45});
            this.tableOrders.TableName = "orders";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "order_no";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "client_acc_code";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "client_acc_name";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "product_code";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "product_name";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "price";
            this.dataColumn17.DataType = typeof(decimal);
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "qty";
            this.dataColumn18.DataType = typeof(decimal);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "order_type";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "reject_reason";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "bs_flag";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "order_status";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "exchange_code";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "outstand_qty";
            this.dataColumn24.DataType = typeof(decimal);
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "release_condition";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "order_expiry_date";
            this.dataColumn37.DataType = typeof(System.DateTime);
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "hold_flag";
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "hold_release_condition";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "create_user";
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "cacc_order_id";
            // 
            // uiNumericTextBox2
            // 
            this.uiNumericTextBox2.bindingDataMember = "qty";
            this.uiNumericTextBox2.bindingDataSource = this.tableOrders;
            this.uiNumericTextBox2.DecimalDigits = 0;
            this.uiNumericTextBox2.Location = new System.Drawing.Point(400, 80);
            this.uiNumericTextBox2.Name = "uiNumericTextBox2";
            this.uiNumericTextBox2.ReadOnly = true;
            this.uiNumericTextBox2.Size = new System.Drawing.Size(96, 22);
            this.uiNumericTextBox2.TabIndex = 47;
            this.uiNumericTextBox2.TabStop = false;
            this.uiNumericTextBox2.Text = "0";
            this.uiNumericTextBox2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiNumericTextBox2.WordWrap = false;
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox5.bindingDataMember = "product_name";
            this.uiTextBox5.bindingDataSource = this.tableOrders;
            this.uiTextBox5.Location = new System.Drawing.Point(302, 56);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(374, 22);
            this.uiTextBox5.TabIndex = 44;
            this.uiTextBox5.TabStop = false;
            // 
            // uiTextBox4
            // 
            this.uiTextBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox4.bindingDataMember = "client_acc_name";
            this.uiTextBox4.bindingDataSource = this.tableOrders;
            this.uiTextBox4.Location = new System.Drawing.Point(220, 32);
            this.uiTextBox4.Name = "uiTextBox4";
            this.uiTextBox4.ReadOnly = true;
            this.uiTextBox4.Size = new System.Drawing.Size(456, 22);
            this.uiTextBox4.TabIndex = 43;
            this.uiTextBox4.TabStop = false;
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.bindingDataMember = "product_code";
            this.uiTextBox3.bindingDataSource = this.tableOrders;
            this.uiTextBox3.Location = new System.Drawing.Point(120, 56);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.ReadOnly = true;
            this.uiTextBox3.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox3.TabIndex = 42;
            this.uiTextBox3.TabStop = false;
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "client_acc_code";
            this.uiTextBox2.bindingDataSource = this.tableOrders;
            this.uiTextBox2.Location = new System.Drawing.Point(120, 32);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox2.TabIndex = 41;
            this.uiTextBox2.TabStop = false;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.bindingDataMember = "order_no";
            this.txtOrderNo.bindingDataSource = this.tableOrders;
            this.txtOrderNo.Location = new System.Drawing.Point(120, 8);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(96, 22);
            this.txtOrderNo.TabIndex = 40;
            this.txtOrderNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderNo_Validating);
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(300, 104);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(100, 23);
            this.uiLabel9.TabIndex = 39;
            this.uiLabel9.Text = "=OutstandQty";
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(300, 80);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(100, 23);
            this.uiLabel5.TabIndex = 37;
            this.uiLabel5.Text = "=Qty";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 80);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(108, 23);
            this.uiLabel4.TabIndex = 36;
            this.uiLabel4.Text = "=Price";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 56);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(108, 23);
            this.uiLabel3.TabIndex = 35;
            this.uiLabel3.Text = "=Product";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 32);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(108, 23);
            this.uiLabel2.TabIndex = 34;
            this.uiLabel2.Text = "=ClientAcc";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(4, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(112, 16);
            this.uiLabel1.TabIndex = 33;
            this.uiLabel1.Text = "=OrderNo";
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(8, 104);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(108, 23);
            this.uiLabel6.TabIndex = 52;
            this.uiLabel6.Text = "=OrderType";
            // 
            // gsPrice
            // 
            this.gsPrice.dataType = lib.info.DataType.UINT;
            this.gsPrice.decimalPlaces = -1;
            this.gsPrice.headerText = "=Price";
            this.gsPrice.key = "price";
            // 
            // gsQty
            // 
            this.gsQty.dataType = lib.info.DataType.UINT;
            this.gsQty.decimalPlaces = 0;
            this.gsQty.headerText = "=Qty";
            this.gsQty.key = "qty";
            // 
            // gsCreateTime
            // 
            this.gsCreateTime.dataType = lib.info.DataType.DATE_TIME;
            this.gsCreateTime.formatString = "G";
            this.gsCreateTime.headerText = "=Time";
            this.gsCreateTime.key = "create_time";
            // 
            // gsBuyBroker
            // 
            this.gsBuyBroker.headerText = "=BuyBroker";
            this.gsBuyBroker.key = "buy_broker_code";
            // 
            // gsSellBroker
            // 
            this.gsSellBroker.headerText = "=SellBroker";
            this.gsSellBroker.key = "sell_broker_code";
            // 
            // taskClear
            // 
            this.taskClear.imageName = "new.ico";
            this.taskClear.shortCutKeyCode = System.Windows.Forms.Keys.Escape;
            this.taskClear.ActionPerformed += new System.EventHandler(this.taskClear_ActionPerformed);
            // 
            // btnSearch
            // 
            this.btnSearch.imageSize = new System.Drawing.Size(24, 24);
            this.btnSearch.Location = new System.Drawing.Point(220, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(24, 23);
            this.btnSearch.TabIndex = 56;
            this.btnSearch.Tag = "";
            this.btnSearch.Text = "?";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTextBox1.bindingDataMember = "reject_reason";
            this.uiTextBox1.bindingDataSource = this.tableOrders;
            this.uiTextBox1.Location = new System.Drawing.Point(120, 128);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ReadOnly = true;
            this.uiTextBox1.Size = new System.Drawing.Size(556, 22);
            this.uiTextBox1.TabIndex = 59;
            this.uiTextBox1.TabStop = false;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(8, 128);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(108, 23);
            this.uiLabel7.TabIndex = 58;
            this.uiLabel7.Text = "=RejectReason";
            // 
            // pagesGrid
            // 
            this.pagesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pagesGrid.Controls.Add(this.pageTrade);
            this.pagesGrid.Controls.Add(this.pageTradeDetail);
            this.pagesGrid.Controls.Add(this.pageAmendment);
            this.pagesGrid.Controls.Add(this.pageApproval);
            this.pagesGrid.Controls.Add(this.pageCharge);
            this.pagesGrid.Location = new System.Drawing.Point(4, 180);
            this.pagesGrid.Name = "pagesGrid";
            this.pagesGrid.SelectedIndex = 0;
            this.pagesGrid.Size = new System.Drawing.Size(672, 216);
            this.pagesGrid.TabIndex = 61;
            this.pagesGrid.SelectedIndexChanged += new System.EventHandler(this.pagesGrid_SelectedIndexChanged);
            // 
            // pageTrade
            // 
            this.pageTrade.Controls.Add(this.uiGrid1);
            this.pageTrade.Location = new System.Drawing.Point(4, 21);
            this.pageTrade.Name = "pageTrade";
            this.pageTrade.Size = new System.Drawing.Size(664, 191);
            this.pageTrade.TabIndex = 0;
            this.pageTrade.Text = "=ViewOrderEnquiry.Trade";
            this.pageTrade.UseVisualStyleBackColor = true;
            // 
            // uiGrid1
            // 
            this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.uiGrid1.DataSource = this.tableTrades;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.uiGrid1.DesignTimeLayout = gridEXLayout1;
            this.uiGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid1.gridAttribute.allowAddNew = false;
            this.uiGrid1.gridAttribute.allowDelete = false;
            this.uiGrid1.gridAttribute.allowEdit = false;
            this.uiGrid1.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SINGLE_ROW;
            this.uiGrid1.gridAttribute.columnAutoResize = false;
            this.uiGrid1.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsPrice,
            this.gsQty,
            this.gsCreateTime,
            this.gsBuyBroker,
            this.gsSellBroker,
            this.gsBSFlag,
            this.gsProduct});
            this.uiGrid1.Location = new System.Drawing.Point(0, 0);
            this.uiGrid1.Name = "uiGrid1";
            this.uiGrid1.Size = new System.Drawing.Size(664, 191);
            this.uiGrid1.TabIndex = 55;
            this.uiGrid1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // tableTrades
            // 
            this.tableTrades.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn35,
            this.dataColumn40,
            this.dataColumn42});
            this.tableTrades.TableName = "executed_trades";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "price";
            this.dataColumn1.DataType = typeof(decimal);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "qty";
            this.dataColumn2.DataType = typeof(decimal);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "create_time";
            this.dataColumn3.DataType = typeof(System.DateTime);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "buy_broker_code";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "sell_broker_code";
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "exch_trade_info";
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "bs_flag";
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "product_id";
            // 
            // gsBSFlag
            // 
            this.gsBSFlag.headerText = "=BS";
            this.gsBSFlag.key = "bs_flag";
            // 
            // gsProduct
            // 
            this.gsProduct.headerText = "=Product";
            this.gsProduct.key = "product_id";
            // 
            // pageTradeDetail
            // 
            this.pageTradeDetail.Controls.Add(this.uiGrid4);
            this.pageTradeDetail.Location = new System.Drawing.Point(4, 21);
            this.pageTradeDetail.Name = "pageTradeDetail";
            this.pageTradeDetail.Size = new System.Drawing.Size(664, 191);
            this.pageTradeDetail.TabIndex = 3;
            this.pageTradeDetail.Text = "=ViewOrderEnquiry.TradeDetail";
            this.pageTradeDetail.UseVisualStyleBackColor = true;
            // 
            // uiGrid4
            // 
            this.uiGrid4.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid4.Cursor = System.Windows.Forms.Cursors.Default;
            this.uiGrid4.DataSource = this.tableTradeDetail;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.uiGrid4.DesignTimeLayout = gridEXLayout2;
            this.uiGrid4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid4.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid4.gridAttribute.allowAddNew = false;
            this.uiGrid4.gridAttribute.allowDelete = false;
            this.uiGrid4.gridAttribute.allowEdit = false;
            this.uiGrid4.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SINGLE_ROW;
            this.uiGrid4.gridAttribute.columnAutoResize = false;
            this.uiGrid4.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsPrice,
            this.gsQty,
            this.gsCreateTime,
            this.gsBuyBroker,
            this.gsSellBroker,
            this.gsTradeInfo,
            this.gsDetailBS,
            this.gsDetailProduct});
            this.uiGrid4.Location = new System.Drawing.Point(0, 0);
            this.uiGrid4.Name = "uiGrid4";
            this.uiGrid4.Size = new System.Drawing.Size(664, 191);
            this.uiGrid4.TabIndex = 56;
            this.uiGrid4.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // tableTradeDetail
            // 
            this.tableTradeDetail.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn43,
            this.dataColumn44});
            this.tableTradeDetail.TableName = "executed_trades_detail";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "price";
            this.dataColumn30.DataType = typeof(decimal);
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "qty";
            this.dataColumn31.DataType = typeof(decimal);
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "create_time";
            this.dataColumn32.DataType = typeof(System.DateTime);
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "buy_broker_code";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "sell_broker_code";
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "bs_flag";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "product_id";
            // 
            // gsTradeInfo
            // 
            this.gsTradeInfo.headerText = "=Remark";
            this.gsTradeInfo.key = "exch_trade_info";
            // 
            // gsDetailBS
            // 
            this.gsDetailBS.headerText = "=BS";
            this.gsDetailBS.key = "bs_flag";
            // 
            // gsDetailProduct
            // 
            this.gsDetailProduct.headerText = "=Product";
            this.gsDetailProduct.key = "product_id";
            // 
            // pageAmendment
            // 
            this.pageAmendment.Controls.Add(this.uiGrid2);
            this.pageAmendment.Location = new System.Drawing.Point(4, 21);
            this.pageAmendment.Name = "pageAmendment";
            this.pageAmendment.Size = new System.Drawing.Size(664, 191);
            this.pageAmendment.TabIndex = 1;
            this.pageAmendment.Text = "=ViewOrderEnquiry.AmendmentHistory";
            this.pageAmendment.UseVisualStyleBackColor = true;
            // 
            // uiGrid2
            // 
            this.uiGrid2.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid2.Cursor = System.Windows.Forms.Cursors.Default;
            this.uiGrid2.DataSource = this.tableAmendment;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.uiGrid2.DesignTimeLayout = gridEXLayout3;
            this.uiGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGrid2.gridAttribute.allowAddNew = false;
            this.uiGrid2.gridAttribute.allowDelete = false;
            this.uiGrid2.gridAttribute.allowEdit = false;
            this.uiGrid2.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SINGLE_ROW;
            this.uiGrid2.gridAttribute.columnAutoResize = false;
            this.uiGrid2.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle1,
            this.uiGridColumnStyle2,
            this.uiGridColumnStyle3,
            this.uiGridColumnStyle4,
            this.uiGridColumnStyle6,
            this.uiGridColumnStyle5,
            this.uiGridColumnStyle12,
            this.gsAmendCondition,
            this.uiGridColumnStyle13,
            this.uiGridColumnStyle14,
            this.uiGridColumnStyle15});
            this.uiGrid2.Location = new System.Drawing.Point(0, 0);
            this.uiGrid2.Name = "uiGrid2";
            this.uiGrid2.Size = new System.Drawing.Size(664, 191);
            this.uiGrid2.TabIndex = 0;
            this.uiGrid2.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.uiGrid2_LoadingRow);
            // 
            // tableAmendment
            // 
            this.tableAmendment.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48});
            this.tableAmendment.TableName = "orders_amendment";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "action_code";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "price";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "qty";
            this.dataColumn8.DataType = typeof(decimal);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "amend_status";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "reject_reason";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "create_time";
            this.dataColumn11.DataType = typeof(System.DateTime);
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "reference";
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "reference1";
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "sett_ccy";
            // 
            // uiGridColumnStyle1
            // 
            this.uiGridColumnStyle1.headerText = "=CRAction";
            this.uiGridColumnStyle1.key = "action_code";
            // 
            // uiGridColumnStyle2
            // 
            this.uiGridColumnStyle2.dataType = lib.info.DataType.UINT;
            this.uiGridColumnStyle2.decimalPlaces = -1;
            this.uiGridColumnStyle2.headerText = "=Price";
            this.uiGridColumnStyle2.key = "price";
            // 
            // uiGridColumnStyle3
            // 
            this.uiGridColumnStyle3.dataType = lib.info.DataType.UINT;
            this.uiGridColumnStyle3.decimalPlaces = 0;
            this.uiGridColumnStyle3.headerText = "=Qty";
            this.uiGridColumnStyle3.key = "qty";
            // 
            // uiGridColumnStyle4
            // 
            this.uiGridColumnStyle4.headerText = "=Status";
            this.uiGridColumnStyle4.key = "amend_status";
            // 
            // uiGridColumnStyle6
            // 
            this.uiGridColumnStyle6.dataType = lib.info.DataType.DATE_TIME;
            this.uiGridColumnStyle6.formatString = "G";
            this.uiGridColumnStyle6.headerText = "=InputTime";
            this.uiGridColumnStyle6.key = "create_time";
            // 
            // uiGridColumnStyle5
            // 
            this.uiGridColumnStyle5.headerText = "=RejectReason";
            this.uiGridColumnStyle5.key = "reject_reason";
            // 
            // uiGridColumnStyle12
            // 
            this.uiGridColumnStyle12.headerText = "=InputUser";
            this.uiGridColumnStyle12.key = "create_user";
            // 
            // gsAmendCondition
            // 
            this.gsAmendCondition.headerText = "[ReleaseCondition]";
            this.gsAmendCondition.key = "hold_release_condition";
            // 
            // uiGridColumnStyle13
            // 
            this.uiGridColumnStyle13.headerText = "[Reference] 1";
            this.uiGridColumnStyle13.key = "reference";
            // 
            // uiGridColumnStyle14
            // 
            this.uiGridColumnStyle14.headerText = "[Reference] 2";
            this.uiGridColumnStyle14.key = "reference1";
            // 
            // uiGridColumnStyle15
            // 
            this.uiGridColumnStyle15.headerText = "[SettleCcy]";
            this.uiGridColumnStyle15.key = "sett_ccy";
            // 
            // pageApproval
            // 
            this.pageApproval.Controls.Add(this.uiGrid3);
            this.pageApproval.Location = new System.Drawing.Point(4, 21);
            this.pageApproval.Name = "pageApproval";
            this.pageApproval.Size = new System.Drawing.Size(664, 191);
            this.pageApproval.TabIndex = 2;
            this.pageApproval.Text = "=ViewOrderEnquiry.Approval";
            this.pageApproval.UseVisualStyleBackColor = true;
            // 
            // uiGrid3
            // 
            this.uiGrid3.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid3.DataSource = this.tableApproval;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.uiGrid3.DesignTimeLayout = gridEXLayout4;
            this.uiGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid3.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiGrid3.gridAttribute.allowAddNew = false;
            this.uiGrid3.gridAttribute.allowDelete = false;
            this.uiGrid3.gridAttribute.allowEdit = false;
            this.uiGrid3.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SINGLE_ROW;
            this.uiGrid3.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.uiGridColumnStyle7,
            this.uiGridColumnStyle8,
            this.uiGridColumnStyle9,
            this.uiGridColumnStyle10,
            this.uiGridColumnStyle11});
            this.uiGrid3.Location = new System.Drawing.Point(0, 0);
            this.uiGrid3.Name = "uiGrid3";
            this.uiGrid3.Size = new System.Drawing.Size(664, 191);
            this.uiGrid3.TabIndex = 0;
            // 
            // tableApproval
            // 
            this.tableApproval.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29});
            this.tableApproval.TableName = "orders_approval";
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "name";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "limit";
            this.dataColumn26.DataType = typeof(decimal);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "exposure";
            this.dataColumn27.DataType = typeof(decimal);
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "over_limit";
            this.dataColumn28.DataType = typeof(decimal);
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "approve_user";
            // 
            // uiGridColumnStyle7
            // 
            this.uiGridColumnStyle7.headerText = "=Name";
            this.uiGridColumnStyle7.key = "name";
            // 
            // uiGridColumnStyle8
            // 
            this.uiGridColumnStyle8.dataType = lib.info.DataType.UINT;
            this.uiGridColumnStyle8.headerText = "=Limit";
            this.uiGridColumnStyle8.key = "limit";
            // 
            // uiGridColumnStyle9
            // 
            this.uiGridColumnStyle9.dataType = lib.info.DataType.UINT;
            this.uiGridColumnStyle9.headerText = "=Exposure";
            this.uiGridColumnStyle9.key = "exposure";
            // 
            // uiGridColumnStyle10
            // 
            this.uiGridColumnStyle10.dataType = lib.info.DataType.UINT;
            this.uiGridColumnStyle10.headerText = "=OverLimit";
            this.uiGridColumnStyle10.key = "over_limit";
            // 
            // uiGridColumnStyle11
            // 
            this.uiGridColumnStyle11.headerText = "=ApproveUser";
            this.uiGridColumnStyle11.key = "approve_user";
            // 
            // pageCharge
            // 
            this.pageCharge.Controls.Add(this.uiGrid5);
            this.pageCharge.Location = new System.Drawing.Point(4, 21);
            this.pageCharge.Name = "pageCharge";
            this.pageCharge.Size = new System.Drawing.Size(664, 191);
            this.pageCharge.TabIndex = 4;
            this.pageCharge.Text = "=ViewOrderEnquiry.Charge";
            this.pageCharge.UseVisualStyleBackColor = true;
            // 
            // uiGrid5
            // 
            this.uiGrid5.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid5.DataSource = this.tableCharges;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.uiGrid5.DesignTimeLayout = gridEXLayout5;
            this.uiGrid5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGrid5.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.uiGrid5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.uiGrid5.gridAttribute.allowAddNew = false;
            this.uiGrid5.gridAttribute.allowDelete = false;
            this.uiGrid5.gridAttribute.allowEdit = false;
            this.uiGrid5.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SINGLE_ROW;
            this.uiGrid5.gridAttribute.columnAutoResize = false;
            this.uiGrid5.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsName,
            this.gsAmount});
            this.uiGrid5.Location = new System.Drawing.Point(0, 0);
            this.uiGrid5.Name = "uiGrid5";
            this.uiGrid5.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.uiGrid5.Size = new System.Drawing.Size(664, 191);
            this.uiGrid5.TabIndex = 0;
            this.uiGrid5.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // tableCharges
            // 
            this.tableCharges.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn49,
            this.dataColumn50});
            this.tableCharges.TableName = "orders_charges";
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "name";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "amt";
            this.dataColumn50.DataType = typeof(decimal);
            // 
            // gsName
            // 
            this.gsName.headerText = "=Charge";
            this.gsName.key = "name";
            // 
            // gsAmount
            // 
            this.gsAmount.headerText = "=Amount";
            this.gsAmount.key = "amt";
            // 
            // dsOrders
            // 
            this.dsOrders.DataSetName = "NewDataSet";
            this.dsOrders.Locale = new System.Globalization.CultureInfo("zh-HK");
            this.dsOrders.Tables.AddRange(new System.Data.DataTable[] {
            this.tableOrders,
            this.tableTrades,
            this.tableAmendment,
            this.tableApproval,
            this.tableTradeDetail,
            this.tableCharges});
            // 
            // linkQUARITIXEnquiry
            // 
            this.linkQUARITIXEnquiry.Location = new System.Drawing.Point(500, 88);
            this.linkQUARITIXEnquiry.Name = "linkQUARITIXEnquiry";
            this.linkQUARITIXEnquiry.Size = new System.Drawing.Size(176, 32);
            this.linkQUARITIXEnquiry.TabIndex = 64;
            this.linkQUARITIXEnquiry.TabStop = true;
            this.linkQUARITIXEnquiry.Text = "=ViewOrderEnquiry.QUARITIXEnquiry";
            this.linkQUARITIXEnquiry.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkQUARITIXEnquiry_LinkClicked);
            // 
            // uiTextBox6
            // 
            this.uiTextBox6.bindingDataMember = "order_expiry_date";
            this.uiTextBox6.bindingDataSource = this.tableOrders;
            this.uiTextBox6.Location = new System.Drawing.Point(400, 152);
            this.uiTextBox6.Name = "uiTextBox6";
            this.uiTextBox6.ReadOnly = true;
            this.uiTextBox6.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox6.TabIndex = 67;
            this.uiTextBox6.TabStop = false;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(300, 152);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(100, 23);
            this.uiLabel8.TabIndex = 66;
            this.uiLabel8.Text = "=OrderExpiryDate";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(8, 152);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(108, 23);
            this.uiLabel10.TabIndex = 68;
            this.uiLabel10.Text = "=ReleaseCondition";
            // 
            // uiTextBox7
            // 
            this.uiTextBox7.bindingDataMember = "release_condition";
            this.uiTextBox7.bindingDataSource = this.tableOrders;
            this.uiTextBox7.Location = new System.Drawing.Point(120, 152);
            this.uiTextBox7.Name = "uiTextBox7";
            this.uiTextBox7.ReadOnly = true;
            this.uiTextBox7.Size = new System.Drawing.Size(176, 22);
            this.uiTextBox7.TabIndex = 69;
            this.uiTextBox7.TabStop = false;
            // 
            // uiTextBox8
            // 
            this.uiTextBox8.bindingDataMember = "create_user";
            this.uiTextBox8.bindingDataSource = this.tableOrders;
            this.uiTextBox8.Location = new System.Drawing.Point(580, 152);
            this.uiTextBox8.Name = "uiTextBox8";
            this.uiTextBox8.ReadOnly = true;
            this.uiTextBox8.Size = new System.Drawing.Size(96, 22);
            this.uiTextBox8.TabIndex = 71;
            this.uiTextBox8.TabStop = false;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(500, 152);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(76, 23);
            this.uiLabel11.TabIndex = 70;
            this.uiLabel11.Text = "=InputUser";
            // 
            // textBoxPrice2
            // 
            this.textBoxPrice2.bindingDataMember = "price";
            this.textBoxPrice2.bindingDataSource = this.tableOrders;
            this.textBoxPrice2.decimalDenom = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice2.Location = new System.Drawing.Point(120, 80);
            this.textBoxPrice2.Name = "textBoxPrice2";
            this.textBoxPrice2.ReadOnly = true;
            this.textBoxPrice2.Size = new System.Drawing.Size(96, 22);
            this.textBoxPrice2.TabIndex = 65;
            this.textBoxPrice2.TabStop = false;
            this.textBoxPrice2.Text = "0";
            this.textBoxPrice2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textBoxPrice2.WordWrap = false;
            // 
            // lblStatus
            // 
            this.lblStatus.bindingDataMember = "order_status";
            this.lblStatus.bindingDataSource = this.tableOrders;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblStatus.Location = new System.Drawing.Point(300, 8);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(376, 23);
            this.lblStatus.TabIndex = 60;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOrderType
            // 
            this.lblOrderType.bindingDataMember = "order_type";
            this.lblOrderType.bindingDataSource = this.tableOrders;
            this.lblOrderType.Location = new System.Drawing.Point(120, 104);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(176, 22);
            this.lblOrderType.TabIndex = 53;
            // 
            // lblBS
            // 
            this.lblBS.bindingDataMember = "bs_flag";
            this.lblBS.bindingDataSource = this.tableOrders;
            this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBS.Location = new System.Drawing.Point(252, 8);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(48, 24);
            this.lblBS.TabIndex = 51;
            this.lblBS.Text = "";
            this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiTextBox9
            // 
            this.uiTextBox9.bindingDataMember = "exchange_code";
            this.uiTextBox9.bindingDataSource = this.tableOrders;
            this.uiTextBox9.Location = new System.Drawing.Point(220, 56);
            this.uiTextBox9.Name = "uiTextBox9";
            this.uiTextBox9.ReadOnly = true;
            this.uiTextBox9.Size = new System.Drawing.Size(76, 22);
            this.uiTextBox9.TabIndex = 72;
            this.uiTextBox9.TabStop = false;
            // 
            // ViewOrderEnquiry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.uiTextBox9);
            this.Controls.Add(this.uiTextBox8);
            this.Controls.Add(this.uiLabel11);
            this.Controls.Add(this.uiTextBox7);
            this.Controls.Add(this.uiLabel10);
            this.Controls.Add(this.uiTextBox6);
            this.Controls.Add(this.uiLabel8);
            this.Controls.Add(this.textBoxPrice2);
            this.Controls.Add(this.linkQUARITIXEnquiry);
            this.Controls.Add(this.pagesGrid);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.uiTextBox1);
            this.Controls.Add(this.uiLabel7);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.uiLabel6);
            this.Controls.Add(this.lblBS);
            this.Controls.Add(this.uiNumericTextBox4);
            this.Controls.Add(this.uiNumericTextBox2);
            this.Controls.Add(this.uiTextBox5);
            this.Controls.Add(this.uiTextBox4);
            this.Controls.Add(this.uiTextBox3);
            this.Controls.Add(this.uiTextBox2);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.uiLabel9);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.uiLabel1);
            this.Name = "ViewOrderEnquiry";
            this.Size = new System.Drawing.Size(684, 400);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.uiLabel2, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.uiLabel9, 0);
            this.Controls.SetChildIndex(this.txtOrderNo, 0);
            this.Controls.SetChildIndex(this.uiTextBox2, 0);
            this.Controls.SetChildIndex(this.uiTextBox3, 0);
            this.Controls.SetChildIndex(this.uiTextBox4, 0);
            this.Controls.SetChildIndex(this.uiTextBox5, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox2, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox4, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.uiLabel6, 0);
            this.Controls.SetChildIndex(this.lblOrderType, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.uiLabel7, 0);
            this.Controls.SetChildIndex(this.uiTextBox1, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pagesGrid, 0);
            this.Controls.SetChildIndex(this.linkQUARITIXEnquiry, 0);
            this.Controls.SetChildIndex(this.textBoxPrice2, 0);
            this.Controls.SetChildIndex(this.uiLabel8, 0);
            this.Controls.SetChildIndex(this.uiTextBox6, 0);
            this.Controls.SetChildIndex(this.uiLabel10, 0);
            this.Controls.SetChildIndex(this.uiTextBox7, 0);
            this.Controls.SetChildIndex(this.uiLabel11, 0);
            this.Controls.SetChildIndex(this.uiTextBox8, 0);
            this.Controls.SetChildIndex(this.uiTextBox9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tableOrders)).EndInit();
            this.pagesGrid.ResumeLayout(false);
            this.pageTrade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTrades)).EndInit();
            this.pageTradeDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableTradeDetail)).EndInit();
            this.pageAmendment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableAmendment)).EndInit();
            this.pageApproval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableApproval)).EndInit();
            this.pageCharge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableCharges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Retrieve Data
        /// <summary>
        /// Shared by both retrieval paths. It empties the view, checks account access, rejects
        /// unknown orders, merges the new data, then fills header extras and the visible tab before
        /// calling the subclass hook. It reads orders[0], so the returned set must hold at least
        /// one order row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void retrieveOrder(obmeno.order.DSOrders a_order)
        {
            obmeno.order.DSOrders t_order = a_order;
            // Clearing happens before the access and unknown-order checks. If either check throws,
            // the view is left empty and no earlier order is still on screen.
            this.dsOrders.Clear();
            pageLoaded.Clear();
            //check cacc grant.
            obmeno.info.MTSClientInfo.checkUserManagedCacc(ClientInfo.CurrentLogonUser, t_order.orders[0].client_acc_id);

            // Stops before any merge, so an order flagged unknown never reaches the bound
            // controls.
            if (t_order.orders[0]["unknown_flag"].ToString() == "Y")
                throw new lib.exception.AppException("Error.UnknownOrder");
            // Besides filling rows, the merge adds columns missing from the designer schema, which
            // is how order_id, exec_qty and exec_amt become readable in refreshCurrentPage.
            dsOrders.Merge(t_order);
            // The header's release condition box is bound to release_condition, so the hold
            // release condition from the fetched order is copied into that column.
            tableOrders.Rows[0]["release_condition"] = t_order.orders[0]["hold_release_condition"];
            // Accepts the copy above so the dataset holds no pending row changes.
            dsOrders.AcceptChanges();
            retreiveOrderInfo();
            // Loads the tab already selected. SelectedIndexChanged does not fire when the tab
            // stays the same, so without this call that tab would stay empty for the new order.
            refreshCurrentPage();
            retrieveOrderAfter(a_order);
        }

        /// <summary>
        /// Empty hook called last, once the dataset, header and current tab are populated; derived
        /// views override it to add their own data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void retrieveOrderAfter(obmeno.order.DSOrders a_order)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void retrieveOrderByNo(String a_order_no)
        {
            // Resolves the trading engine service by name on every call; no instance is cached in
            // this view.
            obmeno.order.ITradingEngine s_engine = (obmeno.order.ITradingEngine) lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            obmeno.order.DSOrders t_order = s_engine.getOrderByNo(a_order_no);
            retrieveOrder(t_order);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void retrieveOrderById(String a_order_id)
        {
            obmeno.order.ITradingEngine s_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            obmeno.order.DSOrders t_order = s_engine.getOrderById(a_order_id);
            retrieveOrder(t_order);
        }

        /// <summary>
        /// Passes the order's exchange code to the order type label and locks the order number box.
        /// Locking it stops the Validating handler from refetching until taskClear reopens the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void retreiveOrderInfo()
        {
            lblOrderType.exchange = tableOrders.Rows[0]["exchange_code"].ToString();
            this.txtOrderNo.Enabled = false;
        }
        #endregion
        #region UI Events

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void button1_Click(object sender, System.EventArgs e)
        {
            performTask(tbExit);
        }

        /// <summary>
        /// Bound to the Escape key. It empties all tables and returns focus to an enabled order
        /// number box. pageLoaded is untouched, but the next retrieveOrder clears it anyway.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void taskClear_ActionPerformed(object sender, System.EventArgs e)
        {
            dsOrders.Clear();
            this.txtOrderNo.Enabled = true;
            ClientLib.setFocus(this, this.txtOrderNo);
        }

        #endregion

        /// <summary>
        /// Empty text does nothing and lets focus leave. On any error the message is shown and
        /// e.Cancel keeps focus in the box until a valid number is entered or the text is cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtOrderNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!Library.isEmpty(this.txtOrderNo.Text))
                    retrieveOrderByNo(this.txtOrderNo.Text);
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Errors are reported but do not undo the tab change, and the wait cursor is reset in
        /// every case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pagesGrid_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                refreshCurrentPage();
            }
            catch (Exception ex)
            {
                ClientLib.errHandle(this, ex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Does nothing until an order is loaded. Each tab is fetched at most once per order: a tab
        /// is recorded in pageLoaded after its branch runs, even if nothing was fetched. If a fetch
        /// throws, that recording is skipped, so the tab is tried again on its next selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void refreshCurrentPage()
        {
            if (tableOrders.Rows.Count > 0)
            {
                String t_order_id = tableOrders.Rows[0]["order_id"].ToString();
                System.Windows.Forms.TabPage t_page = this.pagesGrid.SelectedTab;
                if (!pageLoaded.Contains(t_page))
                {
                    // Executions are requested only if something executed. For example, exec_qty 0
                    // and exec_amt 0 make no call; the trade grid stays empty and the tab is still
                    // marked loaded.
                    if (t_page == pageTrade)
                    {
                        if (Library.toDecimal(this.tableOrders.Rows[0]["exec_qty"]) != 0 || Library.toDecimal(this.tableOrders.Rows[0]["exec_amt"]) != 0)
                        {
                            obmeno.order.ITradingEngine s_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
                            DataTable t_table = s_engine.getOrderExecutions(t_order_id);
                            // The renamed table merges into executed_trades instead of being added
                            // to dsOrders as a separate table.
                            t_table.TableName = tableTrades.TableName;
                            dsOrders.Merge(t_table);
                        }
                    }
                    if (t_page == pageTradeDetail)
                    {
                        if (Library.toDecimal(this.tableOrders.Rows[0]["exec_qty"]) != 0 || Library.toDecimal(this.tableOrders.Rows[0]["exec_amt"]) != 0)
                        {
                            obmeno.order.ITradingEngine s_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
                            DataTable t_table = s_engine.getOrderExecutionsDetail(t_order_id);
                            t_table.TableName = tableTradeDetail.TableName;
                            dsOrders.Merge(t_table);
                        }
                    }
                    else if (t_page == pageAmendment)
                    {
                        // Amendment history is always requested, whatever the execution figures.
                        obmeno.order.ITradingEngine s_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
                        DataTable t_table = s_engine.getOrderAmendments(t_order_id);
                        t_table.TableName = tableAmendment.TableName;
                        dsOrders.Merge(t_table);
                    }
                    else if (t_page == this.pageApproval)
                    {
                        lib.data.ParameterRow t_find = new lib.data.ParameterRow();
                        t_find.addParameter("order_id", t_order_id);
                        // Approval rows come from the named client database query, filtered only
                        // by order_id.
                        DataTable t_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderEnquiry.GetApproval", t_find);

                        // Each name is replaced with the trading limit name for the current
                        // language, looked up by limit_code with the stored name also passed in.
                        foreach (DataRow t_change in t_table.Rows)
                            t_change["name"] = obmeno.info.MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage, t_change["limit_code"].ToString(), t_change["name"].ToString());
                        // Accepting the rewritten names lets them merge as unchanged rows, so the
                        // dataset carries no pending edits.
                        t_table.AcceptChanges();
                        t_table.TableName = this.tableApproval.TableName;
                        dsOrders.Merge(t_table);
                    }
                    else if (t_page == this.pageCharge)
                    {
                        lib.data.ParameterRow t_find = new lib.data.ParameterRow();
                        t_find.addParameter("order_id", t_order_id);
                        DataTable t_table = ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderEnquiry.GetCharge", t_find);
                        // Two marker names map to fixed message keys. Every other charge name is
                        // resolved for the current language from other_names, with the stored name
                        // also passed in.
                        foreach (DataRow t_change in t_table.Rows)
                            if (Library.toString(t_change["name"]) == "_COMM_")
                                t_change["name"] = Library.findMsg(ClientInfo.CurrentLanguage, "Commission");
                            else if (Library.toString(t_change["name"]) == "_GTD_")
                                t_change["name"] = Library.findMsg(ClientInfo.CurrentLanguage, "GTDHoldFund");
                            else
                                t_change["name"] = Names.getName(Library.toString(t_change["other_names"]), ClientInfo.CurrentLanguage, Library.toString(t_change["name"]));

                        t_table.AcceptChanges();
                        t_table.TableName = this.tableCharges.TableName;
                        dsOrders.Merge(t_table);
                    }

                    // Stores the page as both key and value; only the key matters for the Contains
                    // check above.
                    pageLoaded[t_page] = t_page;
                }
            }
        }


        #region Control window layout


        /// <summary>
        /// Rewrites display cells only for the amendment grid. The action code always becomes its
        /// localized lookup text, while the amend status is localized only when it equals the
        /// Rejected status and is otherwise shown as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void uiGrid2_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Rows not backed by a DataRowView are left as they are.
            DataRowView t_view = e.Row.DataRow as DataRowView;
            if (t_view != null)
            {
                String t_action_name = ClientInfo.msg("Lookup.ORDER_ACTION." + t_view["action_code"]);
                e.Row.Cells["action_code"].Value = t_action_name;
                if (t_view["amend_status"].ToString() == obmeno.order.AmendStatus.Rejected)
                    e.Row.Cells["amend_status"].Value = ClientInfo.msg("Lookup.ORDER_STATUS." + t_view["amend_status"]);
            }
            
        }
        #endregion

        /// <summary>
        /// Opens the order lookup, filtered by the logged-on user, the server's current date and
        /// the user's default exchange. Choosing OK with a selected row loads that order by id;
        /// cancelling, or OK with no row, leaves the view unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            lib.data.ParameterRow t_find = new lib.data.ParameterRow();
            t_find.addParameter("user_code", lib.info.ClientInfo.CurrentLogonUser);
            t_find.addParameter("updated_time", lib.util.ClientLib.getServerSysDate());
            t_find.addParameter("exchange_code", obmeno.info.MTSClientInfo.getUserDefaultExchangeCode());
            UIViewLookup t_view = UIViewLookup.createViewLookup("ORDER_ENQUIRY", t_find, (lib.data.SqlParameterRow)null);
            // The formatting handler is attached before the shared order grid setup runs on the
            // lookup grid.
            t_view.gridLookup.FormattingRow += new RowLoadEventHandler(grid_FormattingRow);
            ViewOrders.initOrderGrid(t_view.gridLookup);
            t_view.gridLookup.gridAttribute.columnAutoResize = false;
            if (t_view.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                DataRow t_row = t_view.getSelectedRow();
                if (t_row != null)
                {
                    retrieveOrderById(t_row["order_id"].ToString());
                }
            }

        }

        /// <summary>
        /// Applies the shared order row formatting. A failure is reported without being rethrown,
        /// so one row's error does not break the lookup grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grid_FormattingRow(object sender, RowLoadEventArgs e)
        {
            try
            {
                ViewOrders.rowFormatOrderGrid(e);
            }
            catch (Exception ex)
            {
                Library.errHandle(this, ex);
            }
        }

        /// <summary>
        /// Opens the external enquiry for the current order's id as a modal dialog, and only when
        /// an order is loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void linkQUARITIXEnquiry_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (tableOrders.Rows.Count > 0)
            {
                String t_order_id = tableOrders.Rows[0]["order_id"].ToString();
                obmeno.ui.veltevel.pns.ViewOrderEnquiryByQUARITIX t_view = new obmeno.ui.veltevel.pns.ViewOrderEnquiryByQUARITIX();
                t_view.enquiryOrder(t_order_id);
                t_view.ShowDialog(this);
            }
        }

    }

}
