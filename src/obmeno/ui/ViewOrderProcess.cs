/*
 * Lets a user pull orders one at a time from an exchange-specific queue, view the received order
 * in read-only fields bound to a local dataset, and then queue or reject it through the server's
 * order-flow service. A three-value state (Idle, Waiting, Processing) decides which task actions
 * are enabled and which control groups, keyed by the tags "IDLE" and "PROCESSING", are switched
 * on. Control flows from the start button, which sets the distributor's filter and readiness, to
 * the MessageDistributed event, which loads the order and enters Processing. From there a queue or
 * reject action returns the view to Idle and can optionally start listening again. Leaving the
 * view while an order is loaded sends a release action for it.
 */
#region using

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using lib.queue;
using lib.util;
using lib.service;
using lib.info;
using lib.exception;
using obmeno.control;
using obmeno.order;
using obmeno.info;
using lib.ui.form;
using obmeno.queue; 

#endregion


namespace obmeno.ui
{
	/// <summary>
	/// Screen for taking orders from an exchange queue and queueing or rejecting them.
	/// </summary>
	public class ViewOrderProcess : lib.ui.form.UIFunctionFormView
	{
		/// <summary>
		/// Holds the order currently on screen; every detail field binds to its orders table, and
		/// the queue, reject and release actions read the order_id of row 0.
		/// </summary>
		private obmeno.order.DSOrders dsOrders;
		/// <summary>
		/// Created in InitializeComponent and connected in the constructor; its MessageDistributed
		/// event delivers each received order.
		/// </summary>
		private lib.queue.QueueDistributor orderDistributor;
		private lib.ui.control.UIButton btnGetOrder;
		private lib.ui.control.UILabel lblMessage;
		private lib.ui.control.UIButton btnQueue;
		private lib.ui.control.UIButton btnReject;
		private lib.ui.control.UILabel uiLabel7;
		private lib.ui.control.UICombo txtRejectOrder;
		private obmeno.control.TextBoxPrice textBoxPrice2;
		private lib.ui.control.UINumericTextBox uiNumericTextBox4;
		private lib.ui.control.UITextBox uiTextBox5;
		private lib.ui.control.UITextBox uiTextBox4;
		private lib.ui.control.UITextBox uiTextBox3;
		private lib.ui.control.UITextBox uiTextBox2;
		private lib.ui.control.UITextBox uiTextBox1;
		private lib.ui.control.UILabel uiLabel5;
		private lib.ui.control.UILabel uiLabel4;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UICombo txtExchange;
		private lib.ui.control.UILabel uiLabel6;
		private lib.ui.control.UICheckBox cbGetNext;
		private lib.ui.form.UITaskAction taskGetOrder;
		private lib.ui.form.UITaskAction taskQueue;
		private lib.ui.form.UITaskAction taskReject;
		private obmeno.control.LabelBuySell lblBS;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Idle means not listening, Waiting means listening for an order, and Processing means an
		/// order is loaded and awaiting a decision.
		/// </summary>
		public enum State { Idle, Waiting, Processing };

        /// <summary>
        /// Changed only through setState; taskGetOrder and the exit handler branch on it.
        /// </summary>
        private State currentState;
        /// <summary>
        /// Built once from the logged-on user at construction and passed on every
        /// setDistributionFilter call.
        /// </summary>
        private OrderProcessFilter orderFilter = new OrderProcessFilter(ClientInfo.CurrentLogonUser);

		public ViewOrderProcess()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Must follow InitializeComponent, which creates the distributor, the dataset and the
            // task actions that setState touches.
            orderDistributor.connect(MTSServiceNames.OrderQueueManager);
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Private Methods

        /// <summary>
        /// Idle and Waiting clear the dataset, but Processing does not, because the order just
        /// merged must stay visible. The get-order button's text switches between Start and Stop
        /// because the same task both starts and stops listening.
        /// </summary>
        private void setState(State a_state)
        {
            currentState = a_state;

            if (a_state == State.Idle)
            {
                
                dsOrders.Clear();
                taskGetOrder.enabled = true;
                btnGetOrder.Text = ClientInfo.msg("Btn.Start");

                taskQueue.enabled = false;
                taskReject.enabled = false;
                lblMessage.Text = ClientInfo.msg("ViewOrderProcess.StateIdleMsg");

                Library.setControlsEnabled(this, "IDLE", true);
                Library.setControlsEnabled(this, "PROCESSING", false);
            }
            else if (a_state == State.Waiting)
            {
                dsOrders.Clear();
                taskGetOrder.enabled = true;
                btnGetOrder.Text = ClientInfo.msg("Btn.Stop");

                taskQueue.enabled = false;
                taskReject.enabled = false;
                lblMessage.Text = ClientInfo.msg("ViewOrderProcess.StateWaitingMsg");

                Library.setControlsEnabled(this, "IDLE", false);
                Library.setControlsEnabled(this, "PROCESSING", false);
            }
            else if (a_state == State.Processing)
            {
                taskGetOrder.enabled = false;

                taskQueue.enabled = true;
                taskReject.enabled = true;
                // Cleared so the idle or waiting message is not shown next to a loaded order.
                lblMessage.Text = null;

                Library.setControlsEnabled(this, "IDLE", false);
                Library.setControlsEnabled(this, "PROCESSING", true);
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout txtRejectOrder_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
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
			this.cbGetNext = new lib.ui.control.UICheckBox();
			this.taskGetOrder = new lib.ui.form.UITaskAction(this.components);
			this.taskQueue = new lib.ui.form.UITaskAction(this.components);
			this.taskReject = new lib.ui.form.UITaskAction(this.components);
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
			this.btnQueue.Location = new System.Drawing.Point(240, 152);
			this.btnQueue.Name = "btnQueue";
			this.btnQueue.Size = new System.Drawing.Size(128, 23);
			this.btnQueue.TabIndex = 99;
			this.btnQueue.Text = "=Btn.QueueOrder";
			// 
			// btnReject
			// 
			this.btnReject.imageSize = new System.Drawing.Size(24, 24);
			this.btnReject.Location = new System.Drawing.Point(392, 152);
			this.btnReject.Name = "btnReject";
			this.btnReject.Size = new System.Drawing.Size(96, 23);
			this.btnReject.TabIndex = 100;
			this.btnReject.Text = "=Btn.Reject";
			// 
			// uiLabel7
			// 
			this.uiLabel7.Location = new System.Drawing.Point(8, 128);
			this.uiLabel7.Name = "uiLabel7";
			this.uiLabel7.Size = new System.Drawing.Size(88, 23);
			this.uiLabel7.TabIndex = 98;
			this.uiLabel7.Text = "=RejectReason";
			// 
			// txtRejectOrder
			// 
			this.txtRejectOrder.BackColor = System.Drawing.SystemColors.Window;
			this.txtRejectOrder.ControlStyle.ButtonAppearance = ((Janus.Windows.GridEX.ButtonAppearance)(Janus.Windows.GridEX.ButtonAppearance.Regular));
			txtRejectOrder_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtRejectOrder.DesignTimeLayout = txtRejectOrder_DesignTimeLayout;
			this.txtRejectOrder.DisplayMember = "";
			this.txtRejectOrder.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtRejectOrder.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.txtRejectOrder.Location = new System.Drawing.Point(96, 128);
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
			this.uiNumericTextBox4.Location = new System.Drawing.Point(288, 104);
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
			this.uiLabel5.Location = new System.Drawing.Point(200, 104);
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
			this.txtExchange.ControlStyle.ButtonAppearance = ((Janus.Windows.GridEX.ButtonAppearance)(Janus.Windows.GridEX.ButtonAppearance.Regular));
			txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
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
			// cbGetNext
			// 
			this.cbGetNext.dataType = lib.info.DataType.TYPE_INT;
			this.cbGetNext.Location = new System.Drawing.Point(8, 152);
			this.cbGetNext.Name = "cbGetNext";
			this.cbGetNext.Size = new System.Drawing.Size(232, 24);
			this.cbGetNext.TabIndex = 80;
			this.cbGetNext.Tag = "";
			this.cbGetNext.Text = "=ViewOrderProcess.GetNext";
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
			// lblBS
			// 
			this.lblBS.bindingDataMember = "bs_flag";
			this.lblBS.bindingDataSource = this.dsOrders.orders;
			this.lblBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBS.Location = new System.Drawing.Point(200, 32);
			this.lblBS.Name = "lblBS";
			this.lblBS.Size = new System.Drawing.Size(48, 24);
			this.lblBS.TabIndex = 104;
			this.lblBS.Text = "";
			this.lblBS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ViewOrderProcess
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblBS,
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
																		  this.uiLabel6,
																		  this.cbGetNext});
			this.Name = "ViewOrderProcess";
			this.Size = new System.Drawing.Size(496, 184);
			this.Load += new System.EventHandler(this.ViewOrderProcess_Load);
			this.AfterExit += new System.EventHandler(this.ViewOrderProcess_AfterExit);
			((System.ComponentModel.ISupportInitialize)(this.dsOrders)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Task Actions

        /// <summary>
        /// Toggles listening. The queue name is the exchange value plus "-ORDER", so an exchange
        /// value of "ABC" gives "ABC-ORDER". In Processing no branch runs, and setState has
        /// disabled this task anyway.
        /// </summary>
        private void taskGetOrder_ActionPerformed(object sender, EventArgs e)
        {
            if (currentState == State.Idle)
            {
                if (!Library.isEmpty(txtExchange.Value))
                {
                    orderDistributor.setDistributionFilter(
                        txtExchange.Value + "-ORDER", orderFilter, false);
                    debugOut("Getting Order of Queue " + txtExchange.Value + "-ORDER");
                    orderDistributor.setReady(true);
                    setState(State.Waiting);
                }
                else
                {
                    // An empty exchange raises an error, and the state stays Idle because setState
                    // is not reached.
                    string[] param = { "=ExchangeCode" };
                    throw new AppException("Error.NullValue", param);
                }
            }
            else if (currentState == State.Waiting)
            {
                // Stopping applies the same filter again, then turns readiness off before
                // returning to Idle.
                orderDistributor.setDistributionFilter(
                    txtExchange.Value + "-ORDER", orderFilter, false);
                debugOut("Stop Getting Order of Queue " + txtExchange.Value + "-ORDER");
                orderDistributor.setReady(false);
                setState(State.Idle);
            }
        }

        /// <summary>
        /// Sends a Queued action that carries only the loaded order's id. Row 0 exists here because
        /// the task is enabled only in Processing. If the service call throws, setState is skipped
        /// and the view stays in Processing. With the get-next box checked, performTask reruns the
        /// Idle branch of taskGetOrder, so the view goes straight back to Waiting on the same
        /// exchange.
        /// </summary>
        private void taskQueue_ActionPerformed(object sender, EventArgs e)
        {
            obmeno.order.OrderAction act = new obmeno.order.OrderAction();
            act.actionCode = OrderActionCode.Queued;
            act.actionOrder.orders[0].order_id = dsOrders.orders[0].order_id;
            IOrderFlowManager svc = (IOrderFlowManager)ObjectRepository
                .getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
            svc.performOrderAction(act);
            setState(State.Idle);
            if (cbGetNext.Checked)
                base.performTask(taskGetOrder);
        }

        private void taskReject_ActionPerformed(object sender, EventArgs e)
        {
            obmeno.order.OrderAction act = new obmeno.order.OrderAction();
            act.actionCode = OrderActionCode.Reject;
            act.actionOrder.orders[0].order_id = dsOrders.orders[0].order_id;
            // The reason is the combo's raw text and may be empty.
            act.actionOrder.orders[0].reject_reason = txtRejectOrder.Text;
            IOrderFlowManager svc = (IOrderFlowManager)ObjectRepository
                .getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
            svc.performOrderAction(act);
            setState(State.Idle);
            if (cbGetNext.Checked)
                base.performTask(taskGetOrder);
        }

        #endregion

        #region Distributor
        /// <summary>
        /// Runs when the distributor hands over an order. Clear comes before Merge so that rows
        /// from an earlier order cannot remain alongside the new one. Entering Processing then
        /// enables queue and reject and disables get-order.
        /// </summary>
        private void orderDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
        {
            DSOrders ds = (DSOrders)e.message.data;
            dsOrders.Clear();
            dsOrders.Merge(ds.orders);
            setState(State.Processing);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Only a view that exits while holding an order sends ReleaseProcessing for it. Errors go
        /// to the client error handler instead of propagating out of the exit event.
        /// </summary>
        private void ViewOrderProcess_AfterExit(object sender, System.EventArgs e)
        {
            if (currentState == State.Processing)
            {
                try
                {
                    obmeno.order.OrderAction act = new obmeno.order.OrderAction();
                    act.actionCode = OrderActionCode.ReleaseProcessing;
                    act.actionOrder.orders[0].order_id = dsOrders.orders[0].order_id;
                    IOrderFlowManager svc = (IOrderFlowManager)ObjectRepository
                        .getServerService(obmeno.info.MTSServiceNames.OrderFlowManager);
                    svc.performOrderAction(act);
                }
                catch (Exception ex)
                {
                    ClientLib.errHandle(this, ex);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Routes debug text through the library with this view as the source.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        private void ViewOrderProcess_Load(object sender, System.EventArgs e)
        {
        }
		#endregion
    }
}
