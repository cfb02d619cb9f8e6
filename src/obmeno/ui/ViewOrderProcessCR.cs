/*
 * Lets a user take order change requests one at a time from a queue and confirm or reject each.
 * Pressing the start button in the Idle state points the distributor at the selected exchange's
 * "-CR" queue, marks it ready and moves to Waiting. An incoming message fills dsOrders and moves
 * to Processing. Confirm or reject sends an OrderAction to the server's order flow manager,
 * returns to Idle and passes taskGetOrder to base.performTask. setState enables or shows controls
 * by their Tag groups "IDLE", "PROCESSING" and "UPDATE".
 */
using System;
using lib.ui.control;
using lib.util;
using lib.queue;
using lib.ui.form;
using lib.info;
using lib.exception;

namespace obmeno.ui
{
	public class ViewOrderProcessCR : UIFunctionFormView
	{
		private obmeno.order.DSOrders dsOrders;
		private QueueDistributor orderDistributor;
		/// <summary>
		/// Built once from the logon user at construction and passed to every setDistributionFilter
		/// call.
		/// </summary>
		private obmeno.queue.OrderProcessCRFilter orderFilter = new obmeno.queue.OrderProcessCRFilter(ClientInfo.CurrentLogonUser);
		/// <summary>
		/// Decides whether the start button starts or stops, and is updated only through setState.
		/// </summary>
		private State currentState;
		private UIButton btnGetOrder;
        private UILabel lblMessage;
		private UIButton btnQueue;
		private UIButton btnReject;
		private UILabel uiLabel7;
		private UICombo txtRejectOrder;
		private obmeno.control.TextBoxPrice textBoxPrice2;
		private UINumericTextBox uiNumericTextBox4;
		private UITextBox uiTextBox5;
		private UITextBox uiTextBox4;
		private UITextBox uiTextBox3;
		private UITextBox uiTextBox2;
		private UITextBox uiTextBox1;
		private UILabel uiLabel5;
		private UILabel uiLabel4;
		private UILabel uiLabel3;
		private UILabel uiLabel2;
		private UILabel uiLabel1;
		private UICombo txtExchange;
		private UILabel uiLabel6;
		private UITaskAction taskGetOrder;
        private UITaskAction taskQueue;
        private UITaskAction taskReject;
		private obmeno.control.TextBoxPrice textBoxPrice1;
		private UINumericTextBox uiNumericTextBox1;
		private UILabel uiLabel8;
		private UILabel uiLabel9;
		private obmeno.control.LabelBuySell lblBS;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Idle means the distributor is not marked ready; Waiting means it is ready but no order
		/// is loaded; Processing means one order is loaded and awaiting a decision.
		/// </summary>
		public enum State {
			Idle,
			Waiting,
			Processing
		}

		public ViewOrderProcessCR()
		{
			InitializeComponent();
            
			// Must follow InitializeComponent, which creates orderDistributor.
			orderDistributor.connect(obmeno.info.MTSServiceNames.OrderQueueManager);
			
			setState(State.Idle);
		}

		public override void initializeUI()
		{
			base.initializeUI();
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

		/// <summary>
		/// Each branch sets which tasks are enabled, the status message and which Tag groups of
		/// controls are enabled.
		/// </summary>
		private void setState(State a_state) {
			currentState = a_state;

			if (a_state == State.Idle) {
				this.dsOrders.Clear();

				this.taskGetOrder.enabled = true;
				this.btnGetOrder.Text = ClientInfo.msg("Btn.Start");

				this.taskQueue.enabled = false;
				this.taskReject.enabled = false;
			
				this.lblMessage.Text = ClientInfo.msg("ViewOrderProcessCR.StateIdleMsg");

				Library.setControlsEnabled(this, "IDLE", true);
				Library.setControlsEnabled(this, "PROCESSING", false);

			} else if (a_state == State.Waiting) {
				// taskGetOrder stays enabled so the same button now acts as Stop.
				this.dsOrders.Clear();
				this.taskGetOrder.enabled = true;
				this.btnGetOrder.Text = ClientInfo.msg("Btn.Stop");

				this.taskQueue.enabled = false;
				this.taskReject.enabled = false;
				
				this.lblMessage.Text = ClientInfo.msg("ViewOrderProcessCR.StateWaitingMsg");

				Library.setControlsEnabled(this, "IDLE", false);
				Library.setControlsEnabled(this, "PROCESSING", false);

			} else if (a_state == State.Processing) {
				this.taskGetOrder.enabled = false;
				this.taskQueue.enabled = true;
				this.taskReject.enabled = true;
			
				// Reads orders[0], so dsOrders must already hold a row; the message key is
				// "Lookup.ORDER_ACTION." followed by that row's action code.
				this.lblMessage.Text = ClientInfo.msg("Lookup.ORDER_ACTION." + this.dsOrders.orders[0].cr_action_code);

				// The new price and new quantity fields are shown only for Update requests.
				Library.setControlsVisible(this, "UPDATE", (dsOrders.orders[0].cr_action_code==obmeno.order.OrderActionCode.Update));

				Library.setControlsEnabled(this, "IDLE", false);
				Library.setControlsEnabled(this, "PROCESSING", true);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout txtRejectOrder_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.dsOrders = new obmeno.order.DSOrders();
			this.orderDistributor = new lib.queue.QueueDistributor(this.components);
			this.btnGetOrder = new lib.ui.control.UIButton();
			this.lblMessage = new lib.ui.control.UILabel();
			this.btnQueue = new lib.ui.control.UIButton();
			this.btnReject = new lib.ui.control.UIButton();
			this.uiLabel7 = new lib.ui.control.UILabel();
			this.txtRejectOrder = new lib.ui.control.UICombo();
			this.textBoxPrice2 = new obmeno.control.TextBoxPrice();
			this.uiNumericTextBox4 = new lib.ui.control.UINumericTextBox();
			this.uiTextBox5 = new lib.ui.control.UITextBox();
			this.uiTextBox4 = new lib.ui.control.UITextBox();
			this.uiTextBox3 = new lib.ui.control.UITextBox();
			this.uiTextBox2 = new lib.ui.control.UITextBox();
			this.uiTextBox1 = new lib.ui.control.UITextBox();
			this.uiLabel5 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.txtExchange = new lib.ui.control.UICombo();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.taskGetOrder = new lib.ui.form.UITaskAction(this.components);
			this.taskQueue = new lib.ui.form.UITaskAction(this.components);
			this.taskReject = new lib.ui.form.UITaskAction(this.components);
			this.textBoxPrice1 = new obmeno.control.TextBoxPrice();
			this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
			this.uiLabel8 = new lib.ui.control.UILabel();
			this.uiLabel9 = new lib.ui.control.UILabel();
			this.lblBS = new obmeno.control.LabelBuySell();
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).BeginInit();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.taskGetOrder,
																					   this.taskQueue,
																					   this.taskReject});
			// 
			// dsOrders
			// 
			this.dsOrders.DataSetName = "DSOrders";
			this.dsOrders.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsOrders.Namespace = "http://tempuri.org/DSOrders.xsd";
			// 
			// orderDistributor
			// 
			this.orderDistributor.parentControl = this;
			this.orderDistributor.MessageDistributed += new lib.queue.QueueDistributor.QueueDistributorEventHandler(this.orderDistributor_MessageDistributed);
			// 
			// btnGetOrder
			// 
			this.btnGetOrder.imageSize = new System.Drawing.Size(24, 24);
			this.btnGetOrder.Location = new System.Drawing.Point(200, 8);
			this.btnGetOrder.Name = "btnGetOrder";
			this.btnGetOrder.Size = new System.Drawing.Size(80, 23);
			this.btnGetOrder.TabIndex = 102;
			this.btnGetOrder.Text = "=Btn.Start";
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblMessage.ForeColor = System.Drawing.Color.Blue;
			this.lblMessage.Location = new System.Drawing.Point(288, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(200, 40);
			this.lblMessage.TabIndex = 101;
			this.lblMessage.Text = "";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnQueue
			// 
			this.btnQueue.imageSize = new System.Drawing.Size(24, 24);
			this.btnQueue.Location = new System.Drawing.Point(288, 176);
			this.btnQueue.Name = "btnQueue";
			this.btnQueue.Size = new System.Drawing.Size(96, 23);
			this.btnQueue.TabIndex = 99;
			this.btnQueue.Text = "=Btn.Confirm";
			// 
			// btnReject
			// 
			this.btnReject.imageSize = new System.Drawing.Size(24, 24);
			this.btnReject.Location = new System.Drawing.Point(392, 176);
			this.btnReject.Name = "btnReject";
			this.btnReject.Size = new System.Drawing.Size(96, 23);
			this.btnReject.TabIndex = 100;
			this.btnReject.Text = "=Btn.Reject";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(8, 152);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(88, 23);
			this.uiLabel7.TabIndex = 98;
			this.uiLabel7.Text = "=RejectReason";
			// 
			// txtRejectOrder
			// 
			this.txtRejectOrder.BackColor = System.Drawing.SystemColors.Window;
			this.txtRejectOrder.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			txtRejectOrder_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtRejectOrder.DesignTimeLayout = txtRejectOrder_DesignTimeLayout;
			this.txtRejectOrder.DisplayMember = "";
			this.txtRejectOrder.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRejectOrder.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtRejectOrder.Location = new System.Drawing.Point(96, 152);
			this.txtRejectOrder.Name = "txtRejectOrder";
			this.txtRejectOrder.Size = new System.Drawing.Size(392, 20);
			this.txtRejectOrder.TabIndex = 97;
			this.txtRejectOrder.Tag = "PROCESSING";
			this.txtRejectOrder.valueInList = false;
			this.txtRejectOrder.ValueMember = "";
			// 
			// textBoxPrice2
			// 
			this.textBoxPrice2.bindingDataMember = "price";
			this.textBoxPrice2.bindingDataSource = this.dsOrders.orders;
			this.textBoxPrice2.Location = new System.Drawing.Point(96, 104);
			this.textBoxPrice2.Name = "textBoxPrice2";
			this.textBoxPrice2.ReadOnly = true;
			this.textBoxPrice2.Size = new System.Drawing.Size(96, 20);
			this.textBoxPrice2.TabIndex = 96;
			this.textBoxPrice2.TabStop = false;
			this.textBoxPrice2.Text = "0";
			this.textBoxPrice2.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.textBoxPrice2.WordWrap = false;
			// 
			// uiNumericTextBox4
			// 
			this.uiNumericTextBox4.bindingDataMember = "outstand_qty";
			this.uiNumericTextBox4.bindingDataSource = this.dsOrders.orders;
			this.uiNumericTextBox4.DecimalDigits = 0;
			this.uiNumericTextBox4.Location = new System.Drawing.Point(96, 128);
			this.uiNumericTextBox4.Name = "uiNumericTextBox4";
			this.uiNumericTextBox4.ReadOnly = true;
			this.uiNumericTextBox4.Size = new System.Drawing.Size(96, 20);
			this.uiNumericTextBox4.TabIndex = 93;
			this.uiNumericTextBox4.TabStop = false;
			this.uiNumericTextBox4.Text = "0";
			this.uiNumericTextBox4.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox4.WordWrap = false;
			// 
			// uiTextBox5
			// 
			this.uiTextBox5.bindingDataMember = "product_name";
			this.uiTextBox5.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox5.Location = new System.Drawing.Point(200, 80);
			this.uiTextBox5.Name = "uiTextBox5";
			this.uiTextBox5.ReadOnly = true;
			this.uiTextBox5.Size = new System.Drawing.Size(288, 20);
			this.uiTextBox5.TabIndex = 92;
			this.uiTextBox5.TabStop = false;
			this.uiTextBox5.Text = "";
			// 
			// uiTextBox4
			// 
			this.uiTextBox4.bindingDataMember = "client_acc_name";
			this.uiTextBox4.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox4.Location = new System.Drawing.Point(200, 56);
			this.uiTextBox4.Name = "uiTextBox4";
			this.uiTextBox4.ReadOnly = true;
			this.uiTextBox4.Size = new System.Drawing.Size(288, 20);
			this.uiTextBox4.TabIndex = 91;
			this.uiTextBox4.TabStop = false;
			this.uiTextBox4.Text = "";
			// 
			// uiTextBox3
			// 
			this.uiTextBox3.bindingDataMember = "product_code";
			this.uiTextBox3.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox3.Location = new System.Drawing.Point(96, 80);
			this.uiTextBox3.Name = "uiTextBox3";
			this.uiTextBox3.ReadOnly = true;
			this.uiTextBox3.Size = new System.Drawing.Size(96, 20);
			this.uiTextBox3.TabIndex = 90;
			this.uiTextBox3.TabStop = false;
			this.uiTextBox3.Text = "";
			// 
			// uiTextBox2
			// 
			this.uiTextBox2.bindingDataMember = "client_acc_code";
			this.uiTextBox2.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox2.Location = new System.Drawing.Point(96, 56);
			this.uiTextBox2.Name = "uiTextBox2";
			this.uiTextBox2.ReadOnly = true;
			this.uiTextBox2.Size = new System.Drawing.Size(96, 20);
			this.uiTextBox2.TabIndex = 89;
			this.uiTextBox2.TabStop = false;
			this.uiTextBox2.Text = "";
			// 
			// uiTextBox1
			// 
			this.uiTextBox1.bindingDataMember = "order_no";
			this.uiTextBox1.bindingDataSource = this.dsOrders.orders;
			this.uiTextBox1.Location = new System.Drawing.Point(96, 32);
			this.uiTextBox1.Name = "uiTextBox1";
			this.uiTextBox1.ReadOnly = true;
			this.uiTextBox1.Size = new System.Drawing.Size(96, 20);
			this.uiTextBox1.TabIndex = 88;
			this.uiTextBox1.TabStop = false;
			this.uiTextBox1.Text = "";
			// 
			// uiLabel5
			// 
			this.uiLabel5.Location = new System.Drawing.Point(8, 128);
			this.uiLabel5.Name = "uiLabel5";
			this.uiLabel5.Size = new System.Drawing.Size(88, 23);
			this.uiLabel5.TabIndex = 87;
			this.uiLabel5.Text = "=Qty";
			// 
			// uiLabel4
			// 
			this.uiLabel4.Location = new System.Drawing.Point(8, 104);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(88, 23);
			this.uiLabel4.TabIndex = 86;
			this.uiLabel4.Text = "=Price";
			// 
			// uiLabel3
			// 
			this.uiLabel3.Location = new System.Drawing.Point(8, 80);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(88, 23);
			this.uiLabel3.TabIndex = 85;
			this.uiLabel3.Text = "=Product";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Location = new System.Drawing.Point(8, 56);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(88, 23);
			this.uiLabel2.TabIndex = 84;
			this.uiLabel2.Text = "=ClientAcc";
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(16, 32);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(80, 16);
			this.uiLabel1.TabIndex = 83;
			this.uiLabel1.Text = "=OrderNo";
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.txtExchange.Location = new System.Drawing.Point(96, 8);
			this.txtExchange.lookupKey = "EXCHANGE";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(96, 20);
			this.txtExchange.TabIndex = 82;
			this.txtExchange.Tag = "IDLE";
			this.txtExchange.ValueMember = "";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(16, 8);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(80, 16);
			this.uiLabel6.TabIndex = 81;
			this.uiLabel6.Text = "=Exchange";
			// 
			// taskGetOrder
			// 
			this.taskGetOrder.button = this.btnGetOrder;
			this.taskGetOrder.enabled = false;
			this.taskGetOrder.showToolBarButton = false;
			this.taskGetOrder.ActionPerformed += new System.EventHandler(this.taskGetOrder_ActionPerformed);
			// 
			// taskQueue
			// 
			this.taskQueue.button = this.btnQueue;
			this.taskQueue.enabled = false;
			this.taskQueue.showToolBarButton = false;
			this.taskQueue.ActionPerformed += new System.EventHandler(this.taskQueue_ActionPerformed);
			// 
			// taskReject
			// 
			this.taskReject.button = this.btnReject;
			this.taskReject.enabled = false;
			this.taskReject.showToolBarButton = false;
			this.taskReject.ActionPerformed += new System.EventHandler(this.taskReject_ActionPerformed);
			// 
			// textBoxPrice1
			// 
			this.textBoxPrice1.bindingDataMember = "cr_price";
			this.textBoxPrice1.bindingDataSource = this.dsOrders.orders;
			this.textBoxPrice1.Location = new System.Drawing.Point(288, 104);
			this.textBoxPrice1.Name = "textBoxPrice1";
			this.textBoxPrice1.ReadOnly = true;
			this.textBoxPrice1.Size = new System.Drawing.Size(96, 20);
			this.textBoxPrice1.TabIndex = 106;
			this.textBoxPrice1.TabStop = false;
			this.textBoxPrice1.Tag = "UPDATE";
			this.textBoxPrice1.Text = "0";
			this.textBoxPrice1.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.textBoxPrice1.WordWrap = false;
			// 
			// uiNumericTextBox1
			// 
			this.uiNumericTextBox1.bindingDataMember = "cr_outstand_qty";
			this.uiNumericTextBox1.bindingDataSource = this.dsOrders.orders;
			this.uiNumericTextBox1.DecimalDigits = 0;
			this.uiNumericTextBox1.Location = new System.Drawing.Point(288, 128);
			this.uiNumericTextBox1.Name = "uiNumericTextBox1";
			this.uiNumericTextBox1.ReadOnly = true;
			this.uiNumericTextBox1.Size = new System.Drawing.Size(96, 20);
			this.uiNumericTextBox1.TabIndex = 105;
			this.uiNumericTextBox1.TabStop = false;
			this.uiNumericTextBox1.Tag = "UPDATE";
			this.uiNumericTextBox1.Text = "0";
			this.uiNumericTextBox1.Value = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.uiNumericTextBox1.WordWrap = false;
			// 
			// uiLabel8
			// 
			this.uiLabel8.Location = new System.Drawing.Point(200, 128);
			this.uiLabel8.Name = "uiLabel8";
			this.uiLabel8.Size = new System.Drawing.Size(88, 23);
			this.uiLabel8.TabIndex = 104;
			this.uiLabel8.Tag = "UPDATE";
			this.uiLabel8.Text = "=NewQty";
			// 
			// uiLabel9
			// 
			this.uiLabel9.Location = new System.Drawing.Point(200, 104);
			this.uiLabel9.Name = "uiLabel9";
			this.uiLabel9.Size = new System.Drawing.Size(88, 23);
			this.uiLabel9.TabIndex = 103;
			this.uiLabel9.Tag = "UPDATE";
			this.uiLabel9.Text = "=NewPrice";
			// 
			// lblBS
			// 
			this.lblBS.bindingDataMember = "bs_flag";
			this.lblBS.bindingDataSource = this.dsOrders.orders;
			this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBS.Location = new System.Drawing.Point(200, 32);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(48, 24);
			this.lblBS.TabIndex = 108;
			this.lblBS.Text = "";
			this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ViewOrderProcessCR
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblBS,
																		  this.textBoxPrice1,
																		  this.uiNumericTextBox1,
																		  this.uiLabel8,
																		  this.uiLabel9,
																		  this.btnGetOrder,
																		  this.lblMessage,
																		  this.btnQueue,
																		  this.btnReject,
																		  this.uiLabel7,
																		  this.txtRejectOrder,
																		  this.textBoxPrice2,
																		  this.uiNumericTextBox4,
																		  this.uiTextBox5,
																		  this.uiTextBox4,
																		  this.uiTextBox3,
																		  this.uiTextBox2,
																		  this.uiTextBox1,
																		  this.uiLabel5,
																		  this.uiLabel4,
																		  this.uiLabel3,
																		  this.uiLabel2,
																		  this.uiLabel1,
																		  this.txtExchange,
																		  this.uiLabel6});
			this.Name = "ViewOrderProcessCR";
			this.Size = new System.Drawing.Size(496, 208);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region debug
		private void debugOut(object a_msg, params object[] a_param) {
			Library.debugOut(this, a_msg, a_param);
		}
		#endregion

		/// <summary>
		/// Toggles between Idle and Waiting. The queue name is the exchange value plus "-CR", so
		/// exchange "X" gives queue "X-CR". An empty exchange throws AppException before any state
		/// change, leaving the view Idle.
		/// </summary>
		private void taskGetOrder_ActionPerformed(object sender, System.EventArgs e) {
			if (currentState == State.Idle) {
				if (!Library.isEmpty(this.txtExchange.Value)){
					orderDistributor.setDistributionFilter(this.txtExchange.Value + "-CR", this.orderFilter, false);
					debugOut("Getting CR of Queue " + this.txtExchange.Value + "-CR");        
					orderDistributor.setReady(true);
					setState(State.Waiting);
				} else {
					throw new AppException("Error.NullValue",new string[]{"=ExchangeCode"});
				}
			} else if (currentState == State.Waiting) {
				// Stopping reapplies the filter for the same queue name before marking the
				// distributor not ready.
				orderDistributor.setDistributionFilter(this.txtExchange.Value + "-CR", this.orderFilter, false);
				debugOut("Stop Getting CR of Queue " + this.txtExchange.Value + "-CR");        
				orderDistributor.setReady(false);
				setState(State.Idle);
			}
		}

		/// <summary>
		/// Sends ConfirmCR carrying only order_id and cr_amend_id from the first loaded row.
		/// </summary>
		private void taskQueue_ActionPerformed(object sender, System.EventArgs e) {
			obmeno.order.OrderAction orderAction = new obmeno.order.OrderAction();

			orderAction.actionCode = obmeno.order.OrderActionCode.ConfirmCR;
			orderAction.actionOrder.orders[0].order_id = this.dsOrders.orders[0].order_id;
            orderAction.actionOrder.orders[0].cr_amend_id = this.dsOrders.orders[0].cr_amend_id;
			obmeno.order.IOrderFlowManager orderFlowMgr = (obmeno.order.IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
			orderFlowMgr.performOrderAction(orderAction);

			// Returning to Idle clears dsOrders before taskGetOrder is handed to base.performTask.
			this.setState(State.Idle);
			base.performTask(this.taskGetOrder);
		}

		private void taskReject_ActionPerformed(object sender, System.EventArgs e) {
			obmeno.order.OrderAction orderAction = new obmeno.order.OrderAction();

			orderAction.actionCode = obmeno.order.OrderActionCode.RejectCR;
			orderAction.actionOrder.orders[0].order_id = this.dsOrders.orders[0].order_id;
            orderAction.actionOrder.orders[0].cr_amend_id = this.dsOrders.orders[0].cr_amend_id;
			// The reject reason is the combo's typed text, since the combo does not restrict
			// values to its list.
			orderAction.actionOrder.orders[0].reject_reason = this.txtRejectOrder.Text;
			obmeno.order.IOrderFlowManager orderFlowMgr = (obmeno.order.IOrderFlowManager)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
			orderFlowMgr.performOrderAction(orderAction);

			this.setState(State.Idle);
			base.performTask(this.taskGetOrder);
		}

		private void orderDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e) {
			// The local variable shadows the field; its rows are merged into the field's dataset.
			obmeno.order.DSOrders dsOrders = (obmeno.order.DSOrders)e.message.data;
			// Clearing first keeps only the incoming rows, so orders[0] in setState is the new
			// order.
			this.dsOrders.Clear();
			this.dsOrders.Merge(dsOrders.orders);

			setState(State.Processing);
		}
	}
}
