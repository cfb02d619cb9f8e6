/*
 * Runs an automated order-processing loop against the order queue manager, plus a manual
 * exchange-status sender. Two queue distributors connect when the control is built, and the start
 * button points them at the "<exchange>-ORDER" and "<exchange>-CR" queues. Each delivered order is
 * reported back to the order flow manager as Queued and, if "Execute Order" is ticked, as fully
 * executed. Each delivered CR message is confirmed with ConfirmCR. After handling a message, each
 * handler sets its filter again and calls setReady(true) to ask for the next message. The
 * exchange-status button looks up an order by number and sends an ExchangeStatus action built from
 * the typed price and quantities.
 */
using System;
using obmeno.info;
using obmeno.order;
using obmeno.queue;
using mts.applicationsetting;
using lib.ui;
using lib.util;
using lib.queue;
using lib.data.client;
using lib.ui.appform;
using lib.ui.collection;
using System.ComponentModel;
using mts.product;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderProcessDemo.
	/// </summary>
	public class ViewOrderProcessDemo : lib.ui.form.UIFunctionFormView
	{
		private QueueDistributor orderDistributor;
		/// <summary>
		/// Both filters are built once, for the user logged on when the control is created, and are
		/// reused on every setDistributionFilter call.
		/// </summary>
		private OrderProcessCRFilter crFilter = new OrderProcessCRFilter(lib.info.ClientInfo.CurrentLogonUser);
		private OrderProcessFilter orderFilter = new OrderProcessFilter(lib.info.ClientInfo.CurrentLogonUser);

		private lib.ui.control.UIGroupBox uiGroupBox1;
		private lib.ui.control.UIButton btnExStatus;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private lib.ui.control.UITextBox txtOrder;
		private System.Windows.Forms.Label label1;
		private lib.ui.control.UIGroupBox uiGroupBox2;
		private lib.ui.control.UICheckBox checkExecOrder;
		private lib.ui.control.UIButton btnGetOrder;
		private lib.ui.control.UICombo txtExchange;
		private lib.ui.control.UILabel uiLabel6;
		private obmeno.control.TextBoxPrice txtPrice;
		private obmeno.control.TextBoxQty txtQty;
		private obmeno.control.TextBoxQty txtOsQty;
		private QueueDistributor crDistributor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewOrderProcessDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Connecting has to come after InitializeComponent, because that is where both
			// distributors are created and given their message handlers.
			orderDistributor.connect(MTSServiceNames.OrderQueueManager);
			crDistributor.connect(MTSServiceNames.OrderQueueManager);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout uiCombo1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.orderDistributor = new lib.queue.QueueDistributor(this.components);
			this.crDistributor = new lib.queue.QueueDistributor(this.components);
			this.uiGroupBox1 = new lib.ui.control.UIGroupBox();
			this.txtOsQty = new obmeno.control.TextBoxQty();
			this.txtQty = new obmeno.control.TextBoxQty();
			this.txtPrice = new obmeno.control.TextBoxPrice();
			this.btnExStatus = new lib.ui.control.UIButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOrder = new lib.ui.control.UITextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.uiGroupBox2 = new lib.ui.control.UIGroupBox();
			this.checkExecOrder = new lib.ui.control.UICheckBox();
			this.btnGetOrder = new lib.ui.control.UIButton();
			this.txtExchange = new lib.ui.control.UICombo();
			this.uiLabel6 = new lib.ui.control.UILabel();
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// orderDistributor
			// 
			this.orderDistributor.parentControl = this;
			this.orderDistributor.MessageDistributed += new lib.queue.QueueDistributor.QueueDistributorEventHandler(this.orderDistributor_MessageDistributed);
			// 
			// crDistributor
			// 
			this.crDistributor.parentControl = this;
			this.crDistributor.MessageDistributed += new lib.queue.QueueDistributor.QueueDistributorEventHandler(this.crDistributor_MessageDistributed);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtOsQty,
																					  this.txtQty,
																					  this.txtPrice,
																					  this.btnExStatus,
																					  this.label4,
																					  this.label3,
																					  this.label2,
																					  this.txtOrder,
																					  this.label1});
			this.uiGroupBox1.Location = new System.Drawing.Point(16, 96);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(284, 132);
			this.uiGroupBox1.TabIndex = 113;
			this.uiGroupBox1.TabStop = false;
			this.uiGroupBox1.Text = "Exchange Status Refresh";
			// 
			// txtOsQty
			// 
			this.txtOsQty.Location = new System.Drawing.Point(64, 96);
			this.txtOsQty.lotSize = new System.Decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
			this.txtOsQty.Name = "txtOsQty";
			this.txtOsQty.Size = new System.Drawing.Size(96, 20);
			this.txtOsQty.TabIndex = 3;
			this.txtOsQty.Text = "0";
			this.txtOsQty.Value = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.txtOsQty.WordWrap = false;
			// 
			// txtQty
			// 
			this.txtQty.Location = new System.Drawing.Point(64, 72);
			this.txtQty.lotSize = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(96, 20);
			this.txtQty.TabIndex = 2;
			this.txtQty.Text = "0";
			this.txtQty.Value = new System.Decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.txtQty.WordWrap = false;
			// 
			// txtPrice
			// 
			this.txtPrice.Location = new System.Drawing.Point(64, 48);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(96, 20);
			this.txtPrice.TabIndex = 1;
			this.txtPrice.Text = "0";
			this.txtPrice.Value = new System.Decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.txtPrice.WordWrap = false;
			// 
			// btnExStatus
			// 
			this.btnExStatus.imageSize = new System.Drawing.Size(24, 24);
			this.btnExStatus.Location = new System.Drawing.Point(168, 96);
			this.btnExStatus.Name = "btnExStatus";
			this.btnExStatus.Size = new System.Drawing.Size(104, 25);
			this.btnExStatus.TabIndex = 4;
			this.btnExStatus.Text = "ExchangeStatus";
			this.btnExStatus.Click += new System.EventHandler(this.btnExStatus_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 118;
			this.label4.Text = "O/S Qty";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 117;
			this.label3.Text = "Filled Qty";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 116;
			this.label2.Text = "Price";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOrder
			// 
			this.txtOrder.Location = new System.Drawing.Point(64, 24);
			this.txtOrder.Name = "txtOrder";
			this.txtOrder.Size = new System.Drawing.Size(96, 20);
			this.txtOrder.TabIndex = 0;
			this.txtOrder.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 113;
			this.label1.Text = "Order";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.checkExecOrder,
																					  this.btnGetOrder,
																					  this.txtExchange,
																					  this.uiLabel6});
			this.uiGroupBox2.Location = new System.Drawing.Point(16, 12);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(284, 80);
			this.uiGroupBox2.TabIndex = 114;
			this.uiGroupBox2.TabStop = false;
			this.uiGroupBox2.Text = "Queue Order";
			// 
			// checkExecOrder
			// 
			this.checkExecOrder.dataType = lib.info.DataType.INTEGER;
			this.checkExecOrder.Location = new System.Drawing.Point(88, 48);
			this.checkExecOrder.Name = "checkExecOrder";
			this.checkExecOrder.TabIndex = 107;
			this.checkExecOrder.Text = "Execute Order";
			// 
			// btnGetOrder
			// 
			this.btnGetOrder.imageSize = new System.Drawing.Size(24, 24);
			this.btnGetOrder.Location = new System.Drawing.Point(192, 24);
			this.btnGetOrder.Name = "btnGetOrder";
			this.btnGetOrder.Size = new System.Drawing.Size(80, 23);
			this.btnGetOrder.TabIndex = 106;
			this.btnGetOrder.Text = "=Btn.Start";
			this.btnGetOrder.Click += new System.EventHandler(this.btnGetOrder_Click);
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiCombo1_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
				"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></" +
				"GridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = uiCombo1_Layout_0;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.txtExchange.Location = new System.Drawing.Point(88, 24);
			this.txtExchange.lookupKey = "EXCHANGE";
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(96, 20);
			this.txtExchange.TabIndex = 105;
			this.txtExchange.Tag = "IDLE";
			this.txtExchange.ValueMember = "";
			// 
			// uiLabel6
			// 
			this.uiLabel6.Location = new System.Drawing.Point(8, 24);
			this.uiLabel6.Name = "uiLabel6";
			this.uiLabel6.Size = new System.Drawing.Size(80, 16);
			this.uiLabel6.TabIndex = 104;
			this.uiLabel6.Text = "=Exchange";
			// 
			// ViewOrderProcessDemo
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uiGroupBox2,
																		  this.uiGroupBox1});
			this.Name = "ViewOrderProcessDemo";
			this.Size = new System.Drawing.Size(316, 240);
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region private methods
		/// <summary>
		/// Forwards to the shared debug writer, with this control passed as the source.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		private void orderDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
		{
			// Expects the message data to be a DSOrders; only its first order row is read.
			DSOrders dsOrder = (DSOrders) e.message.data;
			OrderAction action = new OrderAction();
			action.actionCode = OrderActionCode.Queued;
			// Relies on a new OrderAction already holding a first order row, since values are
			// written to orders[0] without adding a row.
			action.actionOrder.orders[0].order_id = dsOrder.orders[0].order_id;
			IOrderFlowManager ofm = (IOrderFlowManager) lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
			ofm.performOrderAction(action);

			// The execution is sent after the Queued action and fills the whole outstanding
			// quantity at the order's own price. For example, price 10.5 with 300 outstanding
			// gives one trade row of 10.5 × 300.
			if(checkExecOrder.Checked)
			{
				action = new OrderAction();
				action.actionCode = OrderActionCode.Exec;
				action.actionOrder.orders[0].order_id = dsOrder.orders[0].order_id;
				DSOrders.executed_tradesRow trade = action.actionOrder.executed_trades.Newexecuted_tradesRow();
				trade["price"] = dsOrder.orders[0]["price"];
				trade["qty"] =  dsOrder.orders[0]["outstand_qty"];
				action.actionOrder.executed_trades.Addexecuted_tradesRow(trade);
				ofm.performOrderAction(action);
			}

			// do it again request the queue server to send
			// new incoming order queue
			orderDistributor.setDistributionFilter(
				txtExchange.Value + "-ORDER", this.orderFilter);
			// Without this re-arm, no further order messages are delivered to this handler.
			orderDistributor.setReady(true);
		}

		private void crDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
		{
			// The confirmation identifies the request by both order_id and cr_amend_id, both
			// copied from the message's first order row.
			DSOrders dsOrder = (DSOrders) e.message.data;
			OrderAction action = new OrderAction();
			action.actionCode = OrderActionCode.ConfirmCR;
			action.actionOrder.orders[0].order_id = dsOrder.orders[0].order_id;
			action.actionOrder.orders[0].cr_amend_id = dsOrder.orders[0].cr_amend_id;
			IOrderFlowManager ofm = (IOrderFlowManager) lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
			ofm.performOrderAction(action);

			// do it again request the queue server to send
			// new incoming order queue
			crDistributor.setDistributionFilter(
				txtExchange.Value + "-CR", this.crFilter);
			// Re-arms the CR queue the same way the order handler re-arms its own queue.
			crDistributor.setReady(true);
		}

		#endregion

		private void btnExStatus_Click(object sender, System.EventArgs e)
		{
			ITradingEngine engine = (ITradingEngine) lib.service.ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			// The order number is the raw text of txtOrder, and the first row of the result is
			// used.
			DSOrders ds = engine.getOrderByNo(this.txtOrder.Text);

			OrderAction action = new OrderAction();
			action.actionCode = OrderActionCode.ExchangeStatus;
			DSOrders dsOrder = action.actionOrder;
			dsOrder.orders[0].order_id = ds.orders[0].order_id;
			// Outstanding quantity goes on the order row, while the filled quantity and price go
			// into a single executed_trades row.
			dsOrder.orders[0].outstand_qty = Library.toDecimal(this.txtOsQty.Value);
			DSOrders.executed_tradesRow trade = dsOrder.executed_trades.Newexecuted_tradesRow();
			trade.price = Library.toDecimal(this.txtPrice.Value);
			trade.qty =  Library.toDecimal(this.txtQty.Value);
			dsOrder.executed_trades.Addexecuted_tradesRow(trade);
			IOrderFlowManager ofm = (IOrderFlowManager) lib.service.ObjectRepository.getServerService(MTSServiceNames.OrderFlowManager);
			ofm.performOrderAction(action);
		}

		private void btnGetOrder_Click(object sender, System.EventArgs e)
		{
			// An empty exchange raises an AppException instead of subscribing. Otherwise the
			// button is disabled and both queues are armed. Nothing in this control enables the
			// button again.
			if(!Library.isEmpty(this.txtExchange.Value))
			{
				this.btnGetOrder.Enabled = false;

				orderDistributor.setDistributionFilter(
					txtExchange.Value + "-ORDER", orderFilter);
				orderDistributor.setReady(true);

				crDistributor.setDistributionFilter(this.txtExchange.Value + "-CR", this.crFilter);
				crDistributor.setReady(true);
			}
			else
			{
				throw new lib.exception.AppException("Error.NullValue", new string[]{"=ExchangeCode"});
			}
		}
	}
}
