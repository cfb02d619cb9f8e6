/*
 * Shows one order that is waiting for approval, lets the user approve or reject it, and lists the
 * trading limits that the order breaks. retrieveOrder fetches the order from the trading engine
 * and checks that the user may act on it. It then refills the bound order data set and the limits
 * table, and pre-fills a bilingual reject reason. The approve and reject handlers build an
 * OrderApprovalInfo from the first loaded order row, send it to the trading engine, and close the
 * view. retrieveOrder must therefore run before either button or the portfolio link is used.
 * approveOrder and rejectOrder do this in one call for callers that skip user review.
 */
namespace obmeno.ui
{
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using lib.ui.appform;
    using lib.ui.control;
    using lib.ui.form;
    using obmeno.control;
    using obmeno.order;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Every data-bound control on this view reads the same dsOrder.orders table, so the screen
    /// shows one order at a time.
    /// </summary>
    public class ViewOrderApproval : UIFunctionFormView
    {
        private UIButton btnApprove;
        private UIButton btnExit;
        private UIButton btnReject;
        private System.ComponentModel.IContainer components = null;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataSet dataSet;
        /// <summary>
        /// Receives the order fetched by retrieveOrder through Merge. The read-only text boxes, the
        /// buy/sell label and the button handlers all read its first row.
        /// </summary>
        private DSOrders dsOrder;
        private UIGrid gridLimit;
        private UIGridColumnStyle gsExposure;
        private UIGridColumnStyle gsLimit;
        private UIGridColumnStyle gsName;
        private UIGridColumnStyle gsOverLimit;
        private LabelBuySell lblBS;
        /// <summary>
        /// Named "orders_approval" with decimal limit, exposure and over_limit columns. It is the
        /// grid's data source and is filled only through dataSet.Merge, which matches tables by
        /// this name.
        /// </summary>
        private DataTable tableLimits;
        private TextBoxPrice textBoxPrice1;
        private TextBoxPrice textBoxPrice2;
        private UILabel uiLabel1;
        private UILabel uiLabel11;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        private UILabel uiLabel9;
        private UILinkLabel uiLinkLabel1;
        private UINumericTextBox uiNumericTextBox2;
        private UINumericTextBox uiNumericTextBox3;
        private UITextBox uiTextBox1;
        private UITextBox uiTextBox2;
        private UITextBox uiTextBox3;
        private UITextBox uiTextBox4;
        private UITextBox uiTextBox5;
        private UITextBox uiTextBox6;
        private UITextBox uiTextBox8;
        /// <summary>
        /// A combo with valueInList set to false, so any typed text is accepted as the reject
        /// reason alongside the default that retrieveOrder fills in.
        /// </summary>
        private UICombo txtRejectOrder;

        public ViewOrderApproval()
        {
            // The controls and data sets must exist before anything else runs, because
            // retrieveOrder writes into them.
            this.InitializeComponent();
            this.init();
        }

        /// <summary>
        /// Loads and approves in one step without user review; any check that fails in
        /// retrieveOrder throws before the approval is sent.
        /// </summary>
        public void approveOrder(string a_order_id)
        {
            this.retrieveOrder(a_order_id);
            // PerformClick runs btnApprove_Click exactly as a user click would, so the approval is
            // sent and the view closes.
            this.btnApprove.PerformClick();
        }

        /// <summary>
        /// Expects an order loaded by retrieveOrder, because it reads row 0 of dsOrder.orders.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Both ids are taken from the single loaded order row; cr_amend_id may be empty when
            // there is no amendment.
            obmeno.order.ITradingEngine tradingEngine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            OrderApprovalInfo info = new OrderApprovalInfo();
            info.cr_amend_id = this.dsOrder.orders[0]["cr_amend_id"].ToString();
            info.order_id = this.dsOrder.orders[0]["order_id"].ToString();
            tradingEngine.approveOrder(info);
            // The screen closes after sending, so there is no second submission from the same
            // view.
            this.performTask(tbExit);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without sending anything, so the order stays in its waiting state.
            this.performTask(tbExit);
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            // Uses the same server service lookup as approval. The request differs only in
            // carrying the reject reason.
            obmeno.order.ITradingEngine tradingEngine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            OrderApprovalInfo info = new OrderApprovalInfo();
            info.cr_amend_id = this.dsOrder.orders[0]["cr_amend_id"].ToString();
            info.order_id = this.dsOrder.orders[0]["order_id"].ToString();
            // The reason is whatever text is in the combo, including the default built from the
            // broken limits.
            info.reject_reason = this.txtRejectOrder.Text;
            tradingEngine.rejectOrder(info);
            this.performTask(tbExit);
        }

        /// <summary>
        /// Forwards to the shared debug writer with this view as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            lib.util.Library.debugOut(this, a_msg, a_param);
        }

        /// <summary>
        /// components owns the grid column styles, which were created with it as their container,
        /// so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void init()
        {
        }

        /// <summary>
        /// Binds each read-only field to a column of dsOrder.orders and points the grid at
        /// tableLimits. The amended price and quantity controls and their labels are tagged
        /// "UPDATE" so that retrieveOrder can show or hide them together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout layout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout layout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiNumericTextBox2 = new UINumericTextBox();
            this.dsOrder = new DSOrders();
            this.dataSet = new DataSet();
            this.tableLimits = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.uiTextBox5 = new UITextBox();
            this.uiTextBox4 = new UITextBox();
            this.uiTextBox3 = new UITextBox();
            this.uiTextBox2 = new UITextBox();
            this.uiTextBox1 = new UITextBox();
            this.uiLabel5 = new UILabel();
            this.uiLabel4 = new UILabel();
            this.uiLabel3 = new UILabel();
            this.uiLabel2 = new UILabel();
            this.uiLabel1 = new UILabel();
            this.gridLimit = new UIGrid();
            this.gsName = new UIGridColumnStyle(this.components);
            this.gsLimit = new UIGridColumnStyle(this.components);
            this.gsExposure = new UIGridColumnStyle(this.components);
            this.gsOverLimit = new UIGridColumnStyle(this.components);
            this.btnApprove = new UIButton();
            this.btnReject = new UIButton();
            this.btnExit = new UIButton();
            this.uiNumericTextBox3 = new UINumericTextBox();
            this.uiLabel6 = new UILabel();
            this.uiLabel7 = new UILabel();
            this.textBoxPrice1 = new TextBoxPrice();
            this.textBoxPrice2 = new TextBoxPrice();
            this.uiLabel8 = new UILabel();
            this.txtRejectOrder = new UICombo();
            this.lblBS = new LabelBuySell();
            this.uiLinkLabel1 = new UILinkLabel();
            this.uiTextBox8 = new UITextBox();
            this.uiLabel11 = new UILabel();
            this.uiTextBox6 = new UITextBox();
            this.uiLabel9 = new UILabel();
            ((System.ComponentModel.ISupportInitialize)this.dsOrder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataSet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tableLimits).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridLimit).BeginInit();
            base.SuspendLayout();
            this.uiNumericTextBox2.bindingDataMember = "qty";
            this.uiNumericTextBox2.bindingDataSource = this.dsOrder.orders;
            this.uiNumericTextBox2.DecimalDigits = 0;
            ((Control)this.uiNumericTextBox2).Location = new Point(0x60, 0x68);
            ((Control)this.uiNumericTextBox2).Name = "uiNumericTextBox2";
            ((TextBoxBase)this.uiNumericTextBox2).ReadOnly = true;
            ((Control)this.uiNumericTextBox2).Size = new Size(0x60, 0x16);
            ((Control)this.uiNumericTextBox2).TabIndex = 40;
            ((Control)this.uiNumericTextBox2).TabStop = false;
            ((Control)this.uiNumericTextBox2).Text = "0";
            this.uiNumericTextBox2.Value = 0M;
            this.uiNumericTextBox2.WordWrap = false;
            this.dsOrder.DataSetName = "DSOrders";
            this.dsOrder.Locale = new CultureInfo("en-US");
            this.dsOrder.Namespace = "http://tempuri.org/DSOrders.xsd";
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new DataTable[] { this.tableLimits });
            this.tableLimits.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4 });
            this.tableLimits.TableName = "orders_approval";
            this.dataColumn1.ColumnName = "name";
            this.dataColumn2.ColumnName = "limit";
            this.dataColumn2.DataType = typeof(decimal);
            this.dataColumn3.ColumnName = "exposure";
            this.dataColumn3.DataType = typeof(decimal);
            this.dataColumn4.ColumnName = "over_limit";
            this.dataColumn4.DataType = typeof(decimal);
            this.uiTextBox5.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.uiTextBox5.bindingDataMember = "product_name";
            this.uiTextBox5.bindingDataSource = this.dsOrder.orders;
            ((Control)this.uiTextBox5).Location = new Point(200, 0x38);
            ((Control)this.uiTextBox5).Name = "uiTextBox5";
            ((TextBoxBase)this.uiTextBox5).ReadOnly = true;
            ((Control)this.uiTextBox5).Size = new Size(0x158, 0x16);
            ((Control)this.uiTextBox5).TabIndex = 0x26;
            ((Control)this.uiTextBox5).TabStop = false;
            ((Control)this.uiTextBox5).Text = "";
            this.uiTextBox4.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.uiTextBox4.bindingDataMember = "client_acc_name";
            this.uiTextBox4.bindingDataSource = this.dsOrder.orders;
            ((Control)this.uiTextBox4).Location = new Point(200, 0x20);
            ((Control)this.uiTextBox4).Name = "uiTextBox4";
            ((TextBoxBase)this.uiTextBox4).ReadOnly = true;
            ((Control)this.uiTextBox4).Size = new Size(0x158, 0x16);
            ((Control)this.uiTextBox4).TabIndex = 0x25;
            ((Control)this.uiTextBox4).TabStop = false;
            ((Control)this.uiTextBox4).Text = "";
            this.uiTextBox3.bindingDataMember = "product_code";
            this.uiTextBox3.bindingDataSource = this.dsOrder.orders;
            ((Control)this.uiTextBox3).Location = new Point(0x60, 0x38);
            ((Control)this.uiTextBox3).Name = "uiTextBox3";
            ((TextBoxBase)this.uiTextBox3).ReadOnly = true;
            ((Control)this.uiTextBox3).Size = new Size(0x60, 0x16);
            ((Control)this.uiTextBox3).TabIndex = 0x24;
            ((Control)this.uiTextBox3).TabStop = false;
            ((Control)this.uiTextBox3).Text = "";
            this.uiTextBox2.bindingDataMember = "client_acc_code";
            this.uiTextBox2.bindingDataSource = this.dsOrder.orders;
            ((Control)this.uiTextBox2).Location = new Point(0x60, 0x20);
            ((Control)this.uiTextBox2).Name = "uiTextBox2";
            ((TextBoxBase)this.uiTextBox2).ReadOnly = true;
            ((Control)this.uiTextBox2).Size = new Size(0x60, 0x16);
            ((Control)this.uiTextBox2).TabIndex = 0x23;
            ((Control)this.uiTextBox2).TabStop = false;
            ((Control)this.uiTextBox2).Text = "";
            this.uiTextBox1.bindingDataMember = "order_no";
            this.uiTextBox1.bindingDataSource = this.dsOrder.orders;
            ((Control)this.uiTextBox1).Location = new Point(0x60, 8);
            ((Control)this.uiTextBox1).Name = "uiTextBox1";
            ((TextBoxBase)this.uiTextBox1).ReadOnly = true;
            ((Control)this.uiTextBox1).Size = new Size(0x60, 0x16);
            ((Control)this.uiTextBox1).TabIndex = 0x22;
            ((Control)this.uiTextBox1).TabStop = false;
            ((Control)this.uiTextBox1).Text = "";
            ((Control)this.uiLabel5).Location = new Point(8, 0x68);
            ((Control)this.uiLabel5).Name = "uiLabel5";
            ((Control)this.uiLabel5).Size = new Size(0x58, 0x17);
            ((Control)this.uiLabel5).TabIndex = 0x20;
            ((Control)this.uiLabel5).Text = "=Qty";
            ((Control)this.uiLabel4).Location = new Point(8, 80);
            ((Control)this.uiLabel4).Name = "uiLabel4";
            ((Control)this.uiLabel4).Size = new Size(0x58, 0x17);
            ((Control)this.uiLabel4).TabIndex = 0x1f;
            ((Control)this.uiLabel4).Text = "=Price";
            ((Control)this.uiLabel3).Location = new Point(8, 0x38);
            ((Control)this.uiLabel3).Name = "uiLabel3";
            ((Control)this.uiLabel3).Size = new Size(0x58, 0x17);
            ((Control)this.uiLabel3).TabIndex = 30;
            ((Control)this.uiLabel3).Text = "=Product";
            ((Control)this.uiLabel2).Location = new Point(8, 0x20);
            ((Control)this.uiLabel2).Name = "uiLabel2";
            ((Control)this.uiLabel2).Size = new Size(0x58, 0x17);
            ((Control)this.uiLabel2).TabIndex = 0x1d;
            ((Control)this.uiLabel2).Text = "=ClientAcc";
            ((Control)this.uiLabel1).Location = new Point(0x10, 8);
            ((Control)this.uiLabel1).Name = "uiLabel1";
            ((Control)this.uiLabel1).Size = new Size(80, 0x10);
            ((Control)this.uiLabel1).TabIndex = 0x1c;
            ((Control)this.uiLabel1).Text = "=OrderNo";
            ((GridEX) this.gridLimit).AlternatingRowFormatStyle.BackColor = Color.Lavender;
            ((Control) this.gridLimit).Cursor = Cursors.Default;
            ((GridEX) this.gridLimit).DataSource = this.tableLimits;
            layout.LayoutString = "<GridEXLayoutData><RootTable><Caption>orders_approval</Caption><Columns Collection=\"true\"><Column0 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>0</Position><Width>148</Width></Column0><Column1 ID=\"limit\"><Caption>limit</Caption><DataMember>limit</DataMember><FormatString>c</FormatString><Key>limit</Key><Position>1</Position><TextAlignment>Far</TextAlignment></Column1><Column2 ID=\"exposure\"><Caption>exposure</Caption><DataMember>exposure</DataMember><FormatString>c</FormatString><Key>exposure</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Column2><Column3 ID=\"over_limit\"><Caption>over_limit</Caption><DataMember>over_limit</DataMember><FormatString>c</FormatString><Key>over_limit</Key><Position>3</Position><TextAlignment>Far</TextAlignment></Column3></Columns><GroupCondition ID=\"\" /><Key>orders_approval</Key></RootTable></GridEXLayoutData>";
            ((GridEX) this.gridLimit).DesignTimeLayout = layout;
            this.gridLimit.gridAttribute.allowAddNew = false;
            this.gridLimit.gridAttribute.allowDelete = false;
            this.gridLimit.gridAttribute.allowEdit = false;
            this.gridLimit.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.SingleSelect;
            this.gridLimit.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] { this.gsName, this.gsLimit, this.gsExposure, this.gsOverLimit });
            ((Control) this.gridLimit).Location = new Point(8, 0x9c);
            ((Control) this.gridLimit).Name = "gridLimit";
            ((Control) this.gridLimit).Size = new Size(0x218, 0x98);
            ((Control) this.gridLimit).TabIndex = 0x2e;
            this.gsName.headerText = "=Name";
            this.gsName.key = "name";
            this.gsLimit.dataType = lib.info.DataType.Number;
            this.gsLimit.headerText = "=Limit";
            this.gsLimit.key = "limit";
            this.gsExposure.dataType = lib.info.DataType.Number;
            this.gsExposure.headerText = "=Exposure";
            this.gsExposure.key = "exposure";
            this.gsOverLimit.dataType = lib.info.DataType.Number;
            this.gsOverLimit.headerText = "=OverLimit";
            this.gsOverLimit.key = "over_limit";
            this.btnApprove.imageSize = new Size(0x18, 0x18);
            ((Control) this.btnApprove).Location = new Point(0x60, 0x154);
            ((Control) this.btnApprove).Name = "btnApprove";
            ((Control) this.btnApprove).TabIndex = 0x31;
            ((Control) this.btnApprove).Text = "=Btn.Approve";
            ((Control) this.btnApprove).Click += new EventHandler(this.btnApprove_Click);
            this.btnReject.imageSize = new Size(0x18, 0x18);
            ((Control) this.btnReject).Location = new Point(0xe0, 0x154);
            ((Control) this.btnReject).Name = "btnReject";
            ((Control) this.btnReject).TabIndex = 50;
            ((Control) this.btnReject).Text = "=Btn.Reject";
            ((Control) this.btnReject).Click += new EventHandler(this.btnReject_Click);
            this.btnExit.imageSize = new Size(0x18, 0x18);
            ((Control)this.btnExit).Location = new Point(0x160, 0x154);
            ((Control)this.btnExit).Name = "btnExit";
            ((Control)this.btnExit).TabIndex = 0x33;
            ((Control)this.btnExit).Text = "=Btn.Exit";
            ((Control)this.btnExit).Click += new EventHandler(this.btnExit_Click);
            this.uiNumericTextBox3.bindingDataMember = "cr_qty";
            this.uiNumericTextBox3.bindingDataSource = this.dsOrder.orders;
            this.uiNumericTextBox3.DecimalDigits = 0;
            ((Control)this.uiNumericTextBox3).Location = new Point(280, 0x68);
            ((Control)this.uiNumericTextBox3).Name = "uiNumericTextBox3";
            ((TextBoxBase)this.uiNumericTextBox3).ReadOnly = true;
            ((Control)this.uiNumericTextBox3).Size = new Size(0x58, 0x16);
            ((Control)this.uiNumericTextBox3).TabIndex = 0x37;
            ((Control)this.uiNumericTextBox3).TabStop = false;
            ((Control)this.uiNumericTextBox3).Tag = "UPDATE";
            ((Control)this.uiNumericTextBox3).Text = "0";
            this.uiNumericTextBox3.Value = 0M;
            this.uiNumericTextBox3.WordWrap = false;
            ((Control)this.uiLabel6).Location = new Point(200, 0x68);
            ((Control)this.uiLabel6).Name = "uiLabel6";
            ((Control)this.uiLabel6).Size = new Size(0x4c, 0x17);
            ((Control)this.uiLabel6).TabIndex = 0x35;
            ((Control)this.uiLabel6).Tag = "UPDATE";
            ((Control)this.uiLabel6).Text = "=NewQty";
            ((Control)this.uiLabel7).Location = new Point(200, 80);
            ((Control)this.uiLabel7).Name = "uiLabel7";
            ((Control)this.uiLabel7).Size = new Size(0x4c, 0x17);
            ((Control)this.uiLabel7).TabIndex = 0x34;
            ((Control)this.uiLabel7).Tag = "UPDATE";
            ((Control)this.uiLabel7).Text = "=NewPrice";
            this.textBoxPrice1.bindingDataMember = "price";
            this.textBoxPrice1.bindingDataSource = this.dsOrder.orders;
            ((Control)this.textBoxPrice1).Location = new Point(0x60, 80);
            ((Control)this.textBoxPrice1).Name = "textBoxPrice1";
            ((TextBoxBase)this.textBoxPrice1).ReadOnly = true;
            ((Control)this.textBoxPrice1).Size = new Size(0x60, 0x16);
            ((Control)this.textBoxPrice1).TabIndex = 0x38;
            ((Control)this.textBoxPrice1).TabStop = false;
            ((Control)this.textBoxPrice1).Text = "0";
            this.textBoxPrice1.Value = 0M;
            this.textBoxPrice1.WordWrap = false;
            this.textBoxPrice2.bindingDataMember = "cr_price";
            this.textBoxPrice2.bindingDataSource = this.dsOrder.orders;
            ((Control)this.textBoxPrice2).Location = new Point(280, 80);
            ((Control)this.textBoxPrice2).Name = "textBoxPrice2";
            ((TextBoxBase)this.textBoxPrice2).ReadOnly = true;
            ((Control)this.textBoxPrice2).Size = new Size(0x58, 0x16);
            ((Control)this.textBoxPrice2).TabIndex = 0x39;
            ((Control)this.textBoxPrice2).TabStop = false;
            ((Control)this.textBoxPrice2).Tag = "UPDATE";
            ((Control)this.textBoxPrice2).Text = "0";
            this.textBoxPrice2.Value = 0M;
            this.textBoxPrice2.WordWrap = false;
            ((Control)this.uiLabel8).Location = new Point(8, 0x144);
            ((Control)this.uiLabel8).Name = "uiLabel8";
            ((Control)this.uiLabel8).Size = new Size(0x58, 0x17);
            ((Control)this.uiLabel8).TabIndex = 100;
            ((Control)this.uiLabel8).Text = "=RejectReason";
            ((Control) this.txtRejectOrder).BackColor = SystemColors.Window;
            ((ComboBase) this.txtRejectOrder).ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            layout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            ((MultiColumnCombo) this.txtRejectOrder).DesignTimeLayout = layout2;
            ((MultiColumnCombo) this.txtRejectOrder).DisplayMember = "";
            ((Control) this.txtRejectOrder).ForeColor = SystemColors.WindowText;
            ((ComboBase) this.txtRejectOrder).ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            ((Control) this.txtRejectOrder).Location = new Point(0x60, 0x13c);
            ((Control) this.txtRejectOrder).Name = "txtRejectOrder";
            ((Control) this.txtRejectOrder).Size = new Size(0x1c0, 0x16);
            ((Control) this.txtRejectOrder).TabIndex = 0x63;
            ((Control) this.txtRejectOrder).Tag = "";
            this.txtRejectOrder.valueInList = false;
            ((MultiColumnCombo) this.txtRejectOrder).ValueMember = "";
            this.lblBS.bindingDataMember = "bs_flag";
            this.lblBS.bindingDataSource = this.dsOrder.orders;
            ((Control) this.lblBS).Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ((Control) this.lblBS).Location = new Point(200, 8);
            ((Control) this.lblBS).Name = "lblBS";
            ((Control) this.lblBS).Size = new Size(0x30, 0x18);
            ((Control) this.lblBS).TabIndex = 0x66;
            ((Control) this.lblBS).Text = "";
            this.lblBS.TextAlign = ContentAlignment.MiddleCenter;
            ((Control) this.uiLinkLabel1).Location = new Point(376, 8);
            ((Control) this.uiLinkLabel1).Name = "uiLinkLabel1";
            ((Control) this.uiLinkLabel1).Size = new Size(168, 0x17);
            ((Control) this.uiLinkLabel1).TabIndex = 0x67;
            this.uiLinkLabel1.TabStop = true;
            ((Control) this.uiLinkLabel1).Text = "=Msg.ShowPortfolio";
            this.uiLinkLabel1.TextAlign = ContentAlignment.MiddleRight;
            this.uiLinkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.uiLinkLabel1_LinkClicked);
            this.uiTextBox8.bindingDataMember = "create_user";
            this.uiTextBox8.bindingDataSource = this.dsOrder.orders;
            ((Control) this.uiTextBox8).Location = new Point(448, 0x68);
            ((Control) this.uiTextBox8).Name = "uiTextBox8";
            ((TextBoxBase) this.uiTextBox8).ReadOnly = true;
            ((Control) this.uiTextBox8).Size = new Size(0x60, 0x16);
            ((Control) this.uiTextBox8).TabIndex = 0x69;
            ((Control) this.uiTextBox8).TabStop = false;
            ((Control) this.uiTextBox8).Text = "";
            ((Control) this.uiLabel11).Location = new Point(372, 0x68);
            ((Control) this.uiLabel11).Name = "uiLabel11";
            ((Control) this.uiLabel11).Size = new Size(0x48, 0x17);
            ((Control) this.uiLabel11).TabIndex = 0x68;
            ((Control) this.uiLabel11).Text = "=InputUser";
            this.uiTextBox6.bindingDataMember = "approve_reason";
            this.uiTextBox6.bindingDataSource = this.dsOrder.orders;
            ((Control) this.uiTextBox6).Location = new Point(0x60, 0x80);
            ((Control) this.uiTextBox6).Name = "uiTextBox6";
            ((TextBoxBase) this.uiTextBox6).ReadOnly = true;
            ((Control) this.uiTextBox6).Size = new Size(0x1c0, 0x16);
            ((Control) this.uiTextBox6).TabIndex = 0x6b;
            ((Control) this.uiTextBox6).TabStop = false;
            ((Control) this.uiTextBox6).Text = "";
            ((Control) this.uiLabel9).Location = new Point(8, 0x80);
            ((Control) this.uiLabel9).Name = "uiLabel9";
            ((Control) this.uiLabel9).Size = new Size(0x58, 0x17);
            ((Control) this.uiLabel9).TabIndex = 0x6a;
            ((Control) this.uiLabel9).Text = "=Reason";
            this.Controls.AddRange(new Control[] { 
                this.uiTextBox6, this.uiLabel9, this.uiTextBox8, this.uiLabel11, this.uiLinkLabel1, this.lblBS, this.uiLabel8, this.txtRejectOrder, this.textBoxPrice2, this.textBoxPrice1, 
                this.uiNumericTextBox3, this.uiLabel6, this.uiLabel7, this.btnExit, this.btnReject, this.btnApprove, this.gridLimit, this.uiNumericTextBox2, this.uiTextBox5, 
                this.uiTextBox4, this.uiTextBox3, this.uiTextBox2, this.uiTextBox1, this.uiLabel5, this.uiLabel4, this.uiLabel3, this.uiLabel2, this.uiLabel1
             });
            base.Name = "ViewOrderApproval";
            base.Size = new Size(0x228, 0x180);
            ((System.ComponentModel.ISupportInitialize)this.dsOrder).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataSet).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tableLimits).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridLimit).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rejects with the default reason that retrieveOrder puts in the combo, or the existing
        /// text when no limit is broken.
        /// </summary>
        public void rejectOrder(string a_order_id)
        {
            this.retrieveOrder(a_order_id);
            // Sends whatever reason the combo holds after loading, without giving the user a
            // chance to edit it.
            this.btnReject.PerformClick();
        }

        /// <summary>
        /// Loads an order for review in a fixed sequence: fetch, access check, status check, clear,
        /// fetch limits and translate their names, merge, then set the reject reason and the
        /// amendment controls. A failure in any earlier step leaves the later steps undone.
        /// </summary>
        public void retrieveOrder(string a_order_id)
        {
            obmeno.order.ITradingEngine tradingEngine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
            DSOrders orderById = tradingEngine.getOrderById(a_order_id);
            // Throws if the logged-on user does not manage this client account, before any state
            // on the screen is touched, so a refused order leaves the previous one displayed.
            obmeno.info.MTSClientInfo.checkUserManagedCacc(lib.info.ClientInfo.CurrentLogonUser, orderById.orders[0].client_acc_id);
            // The order is reviewable if either the order itself or its pending amendment waits
            // for approval; a null amendment status counts as no amendment waiting.
            if ((orderById.orders[0].order_status != obmeno.order.OrderStatus.WaitForApprove) && (orderById.orders[0].Iscr_amend_statusNull() || (orderById.orders[0].cr_amend_status != obmeno.order.AmendStatus.WaitForApprove)))
            {
                throw new lib.exception.AppException("Error.NotOutstandOrder", new string[] { "=Lookup.ORDER_STATUS." + orderById.orders[0].order_status });
            }
            // Both data sets are cleared only after the checks pass, and before merging, so rows
            // from a previously shown order never mix with the new one.
            this.dsOrder.Clear();
            this.dataSet.Clear();
            if (orderById.orders.Rows.Count == 0)
            {
                throw new lib.exception.AppException("Error.OrderNotFound");
            }
            // The limit query is keyed by the fetched order's own id, not by the argument string.
            lib.data.ParameterRow parameters = new lib.data.ParameterRow();
            parameters.addParameter("order_id", orderById.orders[0].order_id);
            // Runs the named query "ViewOrderApproval.GetLimit". Each returned row describes one
            // limit with a raw "name" key that is used for the message lookups below.
            DataTable table = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewOrderApproval.GetLimit", parameters);
            StringBuilder engNames = new StringBuilder();
            StringBuilder big5Names = new StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                // Each limit name is looked up three times: the user's language for the grid, and
                // English and big5 for the default reject reason.
                string name = lib.info.ClientInfo.msg("TradingLimit." + row["name"], new string[0]);
                string engName = lib.util.Library.msg("eng", "TradingLimit." + row["name"], new string[0]);
                if (engNames.Length > 0)
                {
                    engNames.Append(", ");
                }
                engNames.Append(engName);
                string big5Name = lib.util.Library.msg("big5", "TradingLimit." + row["name"], new string[0]);
                if (big5Names.Length > 0)
                {
                    big5Names.Append(",");
                }
                big5Names.Append(big5Name);
                // The raw key is overwritten only after it has been used for all three lookups.
                row["name"] = name;
            }
            // Accepting changes keeps the translated names from being carried into the merge as
            // pending edits.
            table.AcceptChanges();
            // Merge matches tables by name, so the retrieved table must take the name
            // "orders_approval" to land in tableLimits, which the grid is bound to.
            table.TableName = this.tableLimits.TableName;
            // Because dsOrder was cleared just before, the merge leaves only the fetched order's
            // rows, and the bound controls show them.
            this.dsOrder.Merge(orderById);
            this.dataSet.Merge(table);
            // With no broken limits the reject reason is left as it was, so it can still hold text
            // from an earlier order.
            if (engNames.Length > 0)
            {
                // The default reason lists every broken limit in both languages, for example two
                // limits A and B give big5 "A,B" and English "A, B".
                this.txtRejectOrder.Text = "沒有足夠" + big5Names + "  Insufficient " + engNames;
            }
            // Controls tagged "UPDATE" show the amended quantity and price; they are shown only
            // when the order carries an amendment id.
            lib.util.Library.setControlsVisible(this, "UPDATE", !this.dsOrder.orders[0].Iscr_amend_idNull());
        }

        /// <summary>
        /// Opens the client position function for the loaded order's account as a dialog, leaving
        /// this view and its order unchanged.
        /// </summary>
        private void uiLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The function object is looked up by its registered key through the active main form
            // and cast to ViewClientPosition. A different type registered under that key would
            // make the cast throw.
            ViewClientPosition functionObject = (ViewClientPosition)UIMainForm.activeMainForm.getFunctionObject("MTS.CaccPosition");
            // The portfolio dialog is modal and owned by this view, opened for the currently
            // loaded client account.
            functionObject.setClientAcc(this.dsOrder.orders[0].client_acc_code);
            UIForm form = UIFunctionForm.createDialog(functionObject);
            form.ShowDialog(this);
        }
    }
}
