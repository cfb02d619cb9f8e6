using System;
using System.Data;
using System.Runtime.Serialization;

namespace obmeno.order
{
	/// <summary>
	/// The typed data set of orders: the table "orders" (one row an order, as the order screens and
	/// the trading engine read it) and the table "executed_trades" (the executions of the orders).
	/// </summary>
	[Serializable]
	public class DSOrders : TypedDataSet
	{
		public const string BUY = BSFlag.Buy;
		public const string SELL = BSFlag.Sell;
		public const string SELL_SHORT = "SS";
		public const string COL_ORDER_NO = "order_no";
		public const string COL_ORDER_QTY = "qty";
		public const string COL_ALLOC_QTY = "alloc_qty";
		public const string COL_ACK = "ack";

		private ordersDataTable m_orders;
		private executed_tradesDataTable m_executed_trades;

		public DSOrders()
		{
			DataSetName = "DSOrders";
			m_orders = new ordersDataTable();
			m_executed_trades = new executed_tradesDataTable();
			Tables.Add(m_orders);
			Tables.Add(m_executed_trades);
		}

		protected DSOrders(SerializationInfo a_info, StreamingContext a_context) : this()
		{
			readDiffGram(a_info);
		}

		protected override void initVars()
		{
			m_orders = (ordersDataTable)Tables["orders"];
			m_executed_trades = (executed_tradesDataTable)Tables["executed_trades"];
		}

		public ordersDataTable orders
		{
			get { return m_orders; }
		}

		public executed_tradesDataTable executed_trades
		{
			get { return m_executed_trades; }
		}

		#region orders
		/// <summary>The table "orders".</summary>
		[Serializable]
		public class ordersDataTable : TypedDataTable<ordersRow>
		{
			public ordersDataTable() : base("orders")
			{
				Columns.Add("order_id", typeof(string));
				Columns.Add("order_no", typeof(string));
				Columns.Add("client_acc_id", typeof(string));
				Columns.Add("client_acc_code", typeof(string));
				Columns.Add("client_acc_name", typeof(string));
				Columns.Add("acc_no", typeof(string));
				Columns.Add("ae_code", typeof(string));
				Columns.Add("exchange_code", typeof(string));
				Columns.Add("product_id", typeof(string));
				Columns.Add("product_code", typeof(string));
				Columns.Add("product_name", typeof(string));
				Columns.Add("bs_flag", typeof(string));
				Columns.Add("order_type", typeof(string));
				Columns.Add("order_class", typeof(string));
				Columns.Add("order_status", typeof(string));
				Columns.Add("price", typeof(decimal));
				Columns.Add("qty", typeof(decimal));
				Columns.Add("exec_qty", typeof(decimal));
				Columns.Add("exec_amt", typeof(decimal));
				Columns.Add("avg_price", typeof(decimal));
				Columns.Add("outstand_qty", typeof(decimal));
				Columns.Add("alloc_qty", typeof(decimal));
				Columns.Add("ack", typeof(string));
				Columns.Add("unknown_flag", typeof(string));
				Columns.Add("sys_type", typeof(string));
				Columns.Add("order_validity", typeof(string));
				Columns.Add("order_expiry_date", typeof(DateTime));
				Columns.Add("expire_date", typeof(DateTime));
				Columns.Add("active_date", typeof(DateTime));
				Columns.Add("create_time", typeof(DateTime));
				Columns.Add("updated_time", typeof(DateTime));
				Columns.Add("create_user", typeof(string));
				Columns.Add("input_channel", typeof(string));
				Columns.Add("ccy", typeof(string));
				Columns.Add("reference", typeof(string));
				Columns.Add("reference1", typeof(string));
				Columns.Add("hold_flag", typeof(string));
				Columns.Add("hold_release_condition", typeof(string));
				Columns.Add("condition_code", typeof(string));
				Columns.Add("cacc_order_id", typeof(string));
				Columns.Add("exch_order_no", typeof(string));
				Columns.Add("reject_reason", typeof(string));
				Columns.Add("approve_reason", typeof(string));
				Columns.Add("group_order_no", typeof(string));
				Columns.Add("org_order_id", typeof(string));
				Columns.Add("new_order_id", typeof(string));
				Columns.Add("ord_id", typeof(string));
				Columns.Add("inst_id", typeof(string));
				Columns.Add("order_price", typeof(decimal));
				Columns.Add("order_qty", typeof(decimal));
				Columns.Add("order_price_type", typeof(decimal));
				Columns.Add("accept_price", typeof(decimal));
				Columns.Add("cr_amend_id", typeof(string));
				Columns.Add("cr_action_code", typeof(string));
				Columns.Add("cr_price", typeof(decimal));
				Columns.Add("cr_qty", typeof(decimal));
				Columns.Add("cr_outstand_qty", typeof(decimal));
				Columns.Add("cr_reason_code", typeof(string));
				Columns.Add("first_cr_price", typeof(decimal));
				Columns.Add("trigger_price", typeof(decimal));
				Columns.Add("stop_price", typeof(decimal));
				Columns.Add("stop_order", typeof(string));
				Columns.Add("stop_limit_flag", typeof(string));
				Columns.Add("sl_price", typeof(decimal));
				Columns.Add("sl_side", typeof(string));
				Columns.Add("sl_value_type", typeof(string));
				Columns.Add("last_trail_price", typeof(decimal));
				Columns.Add("trail_amount", typeof(decimal));
				Columns.Add("trail_percent", typeof(decimal));
				Columns.Add("trail_step_percent", typeof(decimal));
				Columns.Add("trail_step_price", typeof(decimal));
				Columns.Add("tick_differ", typeof(decimal));
				Columns.Add("tick_trail", typeof(decimal));
				Columns.Add("step_count", typeof(int));
				Columns.Add("user_remark", typeof(string));
				Columns.Add("SP_REF_PRICE", typeof(decimal));
				Columns.Add("FOLLOW_SCHED_OR_ORDER_TYPE", typeof(int));
				Columns.Add("LOSS_PRICE", typeof(decimal));
				Columns.Add("LOSS_AMOUNT", typeof(decimal));
				Columns.Add("PROFIT_PRICE", typeof(decimal));
				Columns.Add("PROFIT_AMOUNT", typeof(decimal));
				Columns.Add("SP_BULLISH", typeof(bool));
				Columns.Add("BULLISH", typeof(bool));
				Columns.Add("SP_TOLERANCE_STOP", typeof(decimal));
				Columns.Add("SP_STOP_LOSS", typeof(bool));
				Columns.Add("cr_amend_status", typeof(string));
				Columns.Add("amend_status", typeof(string));
				Columns.Add("ORDER_VALIDITY", typeof(string));
				Columns.Add("LIFE_TIME", typeof(string));
				Columns.Add("HOLD_RELEASE_TIME", typeof(string));
				Columns.Add("TransactionUID", typeof(string));
				Columns.Add("ClientKey", typeof(string));
				Columns.Add("OrderValidType", typeof(string));
				Columns.Add("OrderSubType", typeof(string));
			}

			protected ordersDataTable(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
			{
			}

			public ordersRow NewordersRow()
			{
				return (ordersRow)NewRow();
			}

			public void AddordersRow(ordersRow a_row)
			{
				Rows.Add(a_row);
			}

			public void RemoveordersRow(ordersRow a_row)
			{
				Rows.Remove(a_row);
			}

			#region order request fields
			/// <summary>The names the fields of an order request are sent under (the columns they come from).</summary>
			public const string COL_ORDER_PRICE = "order_price";
			public const string COL_QTY = "order_qty";
			public const string COL_CR_PRICE = "cr_price";
			public const string COL_CR_QTY = "cr_qty";
			public const string COL_CR_REASON_CODE = "cr_reason_code";
			public const string COL_USER_REMARK = "user_remark";
			public const string COL_IRST_CR_PRICE = "first_cr_price";
			public const string COL_ACTIVE_DATE = "active_date";
			public const string COL_SL_PRICE = "sl_price";
			public const string COL_SL_SIDE = "sl_side";
			public const string COL_SL_VALUE_TYPE = "sl_value_type";
			public const string COL_STOP_LIMIT_FLAG = "stop_limit_flag";
			public const string COL_TRIGGER_PRICE = "trigger_price";
			public const string COL_TRAIL_AMOUNT = "trail_amount";
			public const string COL_TRAIL_PERCENT = "trail_percent";
			public const string COL_TRAIL_STEP_PRICE = "trail_step_price";
			public const string COL_TRAIL_STEP_PERCENT = "trail_step_percent";
			public const string COL_LAST_TRAIL_PRICE = "last_trail_price";
			public const string COL_BS_FLAG = "bs_flag";
			public const string COL_INST_ID = "inst_id";
			public const string COL_ACC_NO = "acc_no";
			public const string COL_INPUT_CHANNEL = "input_channel";
			public const string COL_CONDITION_CODE = "condition_code";
			public const string COL_ORDER_TYPE = "order_type";
			public const string COL_PRICE_TYPE = "order_price_type";
			public const string COL_ACCEPT_PRICE = "accept_price";
			public const string COL_EXPIRE_DATE = "expire_date";

			/// <summary>Adds to a_table the columns of the orders table it lacks.</summary>
			public static void addColumnsToDataTable(DataTable a_table)
			{
				foreach (DataColumn l_column in new ordersDataTable().Columns)
				{
					if (!a_table.Columns.Contains(l_column.ColumnName))
					{
						a_table.Columns.Add(l_column.ColumnName, l_column.DataType);
					}
				}
			}
			#endregion
		}

		/// <summary>A row of the table "orders": a column that holds DBNull throws StrongTypingException when read.</summary>
		public class ordersRow : TypedDataRow
		{
			internal ordersRow(DataRowBuilder a_builder) : base(a_builder)
			{
			}

			public string order_id { get { return (string)getValue("order_id"); } set { this["order_id"] = value; } }
			public bool Isorder_idNull() { return IsNull("order_id"); }
			public void Setorder_idNull() { this["order_id"] = DBNull.Value; }
			public string order_no { get { return (string)getValue("order_no"); } set { this["order_no"] = value; } }
			public bool Isorder_noNull() { return IsNull("order_no"); }
			public void Setorder_noNull() { this["order_no"] = DBNull.Value; }
			public string client_acc_id { get { return (string)getValue("client_acc_id"); } set { this["client_acc_id"] = value; } }
			public bool Isclient_acc_idNull() { return IsNull("client_acc_id"); }
			public void Setclient_acc_idNull() { this["client_acc_id"] = DBNull.Value; }
			public string client_acc_code { get { return (string)getValue("client_acc_code"); } set { this["client_acc_code"] = value; } }
			public bool Isclient_acc_codeNull() { return IsNull("client_acc_code"); }
			public void Setclient_acc_codeNull() { this["client_acc_code"] = DBNull.Value; }
			public string client_acc_name { get { return (string)getValue("client_acc_name"); } set { this["client_acc_name"] = value; } }
			public bool Isclient_acc_nameNull() { return IsNull("client_acc_name"); }
			public void Setclient_acc_nameNull() { this["client_acc_name"] = DBNull.Value; }
			public string acc_no { get { return (string)getValue("acc_no"); } set { this["acc_no"] = value; } }
			public bool Isacc_noNull() { return IsNull("acc_no"); }
			public void Setacc_noNull() { this["acc_no"] = DBNull.Value; }
			public string ae_code { get { return (string)getValue("ae_code"); } set { this["ae_code"] = value; } }
			public bool Isae_codeNull() { return IsNull("ae_code"); }
			public void Setae_codeNull() { this["ae_code"] = DBNull.Value; }
			public string exchange_code { get { return (string)getValue("exchange_code"); } set { this["exchange_code"] = value; } }
			public bool Isexchange_codeNull() { return IsNull("exchange_code"); }
			public void Setexchange_codeNull() { this["exchange_code"] = DBNull.Value; }
			public string product_id { get { return (string)getValue("product_id"); } set { this["product_id"] = value; } }
			public bool Isproduct_idNull() { return IsNull("product_id"); }
			public void Setproduct_idNull() { this["product_id"] = DBNull.Value; }
			public string product_code { get { return (string)getValue("product_code"); } set { this["product_code"] = value; } }
			public bool Isproduct_codeNull() { return IsNull("product_code"); }
			public void Setproduct_codeNull() { this["product_code"] = DBNull.Value; }
			public string product_name { get { return (string)getValue("product_name"); } set { this["product_name"] = value; } }
			public bool Isproduct_nameNull() { return IsNull("product_name"); }
			public void Setproduct_nameNull() { this["product_name"] = DBNull.Value; }
			public string bs_flag { get { return (string)getValue("bs_flag"); } set { this["bs_flag"] = value; } }
			public bool Isbs_flagNull() { return IsNull("bs_flag"); }
			public void Setbs_flagNull() { this["bs_flag"] = DBNull.Value; }
			public string order_type { get { return (string)getValue("order_type"); } set { this["order_type"] = value; } }
			public bool Isorder_typeNull() { return IsNull("order_type"); }
			public void Setorder_typeNull() { this["order_type"] = DBNull.Value; }
			public string order_class { get { return (string)getValue("order_class"); } set { this["order_class"] = value; } }
			public bool Isorder_classNull() { return IsNull("order_class"); }
			public void Setorder_classNull() { this["order_class"] = DBNull.Value; }
			public string order_status { get { return (string)getValue("order_status"); } set { this["order_status"] = value; } }
			public bool Isorder_statusNull() { return IsNull("order_status"); }
			public void Setorder_statusNull() { this["order_status"] = DBNull.Value; }
			public decimal price { get { return (decimal)getValue("price"); } set { this["price"] = value; } }
			public bool IspriceNull() { return IsNull("price"); }
			public void SetpriceNull() { this["price"] = DBNull.Value; }
			public decimal qty { get { return (decimal)getValue("qty"); } set { this["qty"] = value; } }
			public bool IsqtyNull() { return IsNull("qty"); }
			public void SetqtyNull() { this["qty"] = DBNull.Value; }
			public decimal exec_qty { get { return (decimal)getValue("exec_qty"); } set { this["exec_qty"] = value; } }
			public bool Isexec_qtyNull() { return IsNull("exec_qty"); }
			public void Setexec_qtyNull() { this["exec_qty"] = DBNull.Value; }
			public decimal exec_amt { get { return (decimal)getValue("exec_amt"); } set { this["exec_amt"] = value; } }
			public bool Isexec_amtNull() { return IsNull("exec_amt"); }
			public void Setexec_amtNull() { this["exec_amt"] = DBNull.Value; }
			public decimal avg_price { get { return (decimal)getValue("avg_price"); } set { this["avg_price"] = value; } }
			public bool Isavg_priceNull() { return IsNull("avg_price"); }
			public void Setavg_priceNull() { this["avg_price"] = DBNull.Value; }
			public decimal outstand_qty { get { return (decimal)getValue("outstand_qty"); } set { this["outstand_qty"] = value; } }
			public bool Isoutstand_qtyNull() { return IsNull("outstand_qty"); }
			public void Setoutstand_qtyNull() { this["outstand_qty"] = DBNull.Value; }
			public decimal alloc_qty { get { return (decimal)getValue("alloc_qty"); } set { this["alloc_qty"] = value; } }
			public bool Isalloc_qtyNull() { return IsNull("alloc_qty"); }
			public void Setalloc_qtyNull() { this["alloc_qty"] = DBNull.Value; }
			public string ack { get { return (string)getValue("ack"); } set { this["ack"] = value; } }
			public bool IsackNull() { return IsNull("ack"); }
			public void SetackNull() { this["ack"] = DBNull.Value; }
			public string unknown_flag { get { return (string)getValue("unknown_flag"); } set { this["unknown_flag"] = value; } }
			public bool Isunknown_flagNull() { return IsNull("unknown_flag"); }
			public void Setunknown_flagNull() { this["unknown_flag"] = DBNull.Value; }
			public string sys_type { get { return (string)getValue("sys_type"); } set { this["sys_type"] = value; } }
			public bool Issys_typeNull() { return IsNull("sys_type"); }
			public void Setsys_typeNull() { this["sys_type"] = DBNull.Value; }
			public string order_validity { get { return (string)getValue("order_validity"); } set { this["order_validity"] = value; } }
			public bool Isorder_validityNull() { return IsNull("order_validity"); }
			public void Setorder_validityNull() { this["order_validity"] = DBNull.Value; }
			public DateTime order_expiry_date { get { return (DateTime)getValue("order_expiry_date"); } set { this["order_expiry_date"] = value; } }
			public bool Isorder_expiry_dateNull() { return IsNull("order_expiry_date"); }
			public void Setorder_expiry_dateNull() { this["order_expiry_date"] = DBNull.Value; }
			public DateTime expire_date { get { return (DateTime)getValue("expire_date"); } set { this["expire_date"] = value; } }
			public bool Isexpire_dateNull() { return IsNull("expire_date"); }
			public void Setexpire_dateNull() { this["expire_date"] = DBNull.Value; }
			public DateTime active_date { get { return (DateTime)getValue("active_date"); } set { this["active_date"] = value; } }
			public bool Isactive_dateNull() { return IsNull("active_date"); }
			public void Setactive_dateNull() { this["active_date"] = DBNull.Value; }
			public DateTime create_time { get { return (DateTime)getValue("create_time"); } set { this["create_time"] = value; } }
			public bool Iscreate_timeNull() { return IsNull("create_time"); }
			public void Setcreate_timeNull() { this["create_time"] = DBNull.Value; }
			public DateTime updated_time { get { return (DateTime)getValue("updated_time"); } set { this["updated_time"] = value; } }
			public bool Isupdated_timeNull() { return IsNull("updated_time"); }
			public void Setupdated_timeNull() { this["updated_time"] = DBNull.Value; }
			public string create_user { get { return (string)getValue("create_user"); } set { this["create_user"] = value; } }
			public bool Iscreate_userNull() { return IsNull("create_user"); }
			public void Setcreate_userNull() { this["create_user"] = DBNull.Value; }
			public string input_channel { get { return (string)getValue("input_channel"); } set { this["input_channel"] = value; } }
			public bool Isinput_channelNull() { return IsNull("input_channel"); }
			public void Setinput_channelNull() { this["input_channel"] = DBNull.Value; }
			public string ccy { get { return (string)getValue("ccy"); } set { this["ccy"] = value; } }
			public bool IsccyNull() { return IsNull("ccy"); }
			public void SetccyNull() { this["ccy"] = DBNull.Value; }
			public string reference { get { return (string)getValue("reference"); } set { this["reference"] = value; } }
			public bool IsreferenceNull() { return IsNull("reference"); }
			public void SetreferenceNull() { this["reference"] = DBNull.Value; }
			public string reference1 { get { return (string)getValue("reference1"); } set { this["reference1"] = value; } }
			public bool Isreference1Null() { return IsNull("reference1"); }
			public void Setreference1Null() { this["reference1"] = DBNull.Value; }
			public string hold_flag { get { return (string)getValue("hold_flag"); } set { this["hold_flag"] = value; } }
			public bool Ishold_flagNull() { return IsNull("hold_flag"); }
			public void Sethold_flagNull() { this["hold_flag"] = DBNull.Value; }
			public string hold_release_condition { get { return (string)getValue("hold_release_condition"); } set { this["hold_release_condition"] = value; } }
			public bool Ishold_release_conditionNull() { return IsNull("hold_release_condition"); }
			public void Sethold_release_conditionNull() { this["hold_release_condition"] = DBNull.Value; }
			public string condition_code { get { return (string)getValue("condition_code"); } set { this["condition_code"] = value; } }
			public bool Iscondition_codeNull() { return IsNull("condition_code"); }
			public void Setcondition_codeNull() { this["condition_code"] = DBNull.Value; }
			public string cacc_order_id { get { return (string)getValue("cacc_order_id"); } set { this["cacc_order_id"] = value; } }
			public bool Iscacc_order_idNull() { return IsNull("cacc_order_id"); }
			public void Setcacc_order_idNull() { this["cacc_order_id"] = DBNull.Value; }
			public string exch_order_no { get { return (string)getValue("exch_order_no"); } set { this["exch_order_no"] = value; } }
			public bool Isexch_order_noNull() { return IsNull("exch_order_no"); }
			public void Setexch_order_noNull() { this["exch_order_no"] = DBNull.Value; }
			public string reject_reason { get { return (string)getValue("reject_reason"); } set { this["reject_reason"] = value; } }
			public bool Isreject_reasonNull() { return IsNull("reject_reason"); }
			public string group_order_no { get { return (string)getValue("group_order_no"); } set { this["group_order_no"] = value; } }
			public bool Isgroup_order_noNull() { return IsNull("group_order_no"); }
			public string org_order_id { get { return (string)getValue("org_order_id"); } set { this["org_order_id"] = value; } }
			public bool Isorg_order_idNull() { return IsNull("org_order_id"); }
			public void Setorg_order_idNull() { this["org_order_id"] = DBNull.Value; }
			public string new_order_id { get { return (string)getValue("new_order_id"); } set { this["new_order_id"] = value; } }
			public bool Isnew_order_idNull() { return IsNull("new_order_id"); }
			public void Setnew_order_idNull() { this["new_order_id"] = DBNull.Value; }
			public string ord_id { get { return (string)getValue("ord_id"); } set { this["ord_id"] = value; } }
			public bool Isord_idNull() { return IsNull("ord_id"); }
			public void Setord_idNull() { this["ord_id"] = DBNull.Value; }
			public string inst_id { get { return (string)getValue("inst_id"); } set { this["inst_id"] = value; } }
			public bool Isinst_idNull() { return IsNull("inst_id"); }
			public void Setinst_idNull() { this["inst_id"] = DBNull.Value; }
			public decimal order_price { get { return (decimal)getValue("order_price"); } set { this["order_price"] = value; } }
			public bool Isorder_priceNull() { return IsNull("order_price"); }
			public void Setorder_priceNull() { this["order_price"] = DBNull.Value; }
			public decimal order_qty { get { return (decimal)getValue("order_qty"); } set { this["order_qty"] = value; } }
			public bool Isorder_qtyNull() { return IsNull("order_qty"); }
			public void Setorder_qtyNull() { this["order_qty"] = DBNull.Value; }
			public decimal order_price_type { get { return (decimal)getValue("order_price_type"); } set { this["order_price_type"] = value; } }
			public bool Isorder_price_typeNull() { return IsNull("order_price_type"); }
			public void Setorder_price_typeNull() { this["order_price_type"] = DBNull.Value; }
			public decimal accept_price { get { return (decimal)getValue("accept_price"); } set { this["accept_price"] = value; } }
			public bool Isaccept_priceNull() { return IsNull("accept_price"); }
			public void Setaccept_priceNull() { this["accept_price"] = DBNull.Value; }
			public string cr_amend_id { get { return (string)getValue("cr_amend_id"); } set { this["cr_amend_id"] = value; } }
			public bool Iscr_amend_idNull() { return IsNull("cr_amend_id"); }
			public void Setcr_amend_idNull() { this["cr_amend_id"] = DBNull.Value; }
			public string cr_action_code { get { return (string)getValue("cr_action_code"); } set { this["cr_action_code"] = value; } }
			public bool Iscr_action_codeNull() { return IsNull("cr_action_code"); }
			public void Setcr_action_codeNull() { this["cr_action_code"] = DBNull.Value; }
			public decimal cr_price { get { return (decimal)getValue("cr_price"); } set { this["cr_price"] = value; } }
			public bool Iscr_priceNull() { return IsNull("cr_price"); }
			public void Setcr_priceNull() { this["cr_price"] = DBNull.Value; }
			public decimal cr_qty { get { return (decimal)getValue("cr_qty"); } set { this["cr_qty"] = value; } }
			public bool Iscr_qtyNull() { return IsNull("cr_qty"); }
			public void Setcr_qtyNull() { this["cr_qty"] = DBNull.Value; }
			public string cr_reason_code { get { return (string)getValue("cr_reason_code"); } set { this["cr_reason_code"] = value; } }
			public bool Iscr_reason_codeNull() { return IsNull("cr_reason_code"); }
			public void Setcr_reason_codeNull() { this["cr_reason_code"] = DBNull.Value; }
			public decimal first_cr_price { get { return (decimal)getValue("first_cr_price"); } set { this["first_cr_price"] = value; } }
			public bool Isfirst_cr_priceNull() { return IsNull("first_cr_price"); }
			public void Setfirst_cr_priceNull() { this["first_cr_price"] = DBNull.Value; }
			public decimal trigger_price { get { return (decimal)getValue("trigger_price"); } set { this["trigger_price"] = value; } }
			public bool Istrigger_priceNull() { return IsNull("trigger_price"); }
			public void Settrigger_priceNull() { this["trigger_price"] = DBNull.Value; }
			public decimal stop_price { get { return (decimal)getValue("stop_price"); } set { this["stop_price"] = value; } }
			public bool Isstop_priceNull() { return IsNull("stop_price"); }
			public void Setstop_priceNull() { this["stop_price"] = DBNull.Value; }
			public string stop_order { get { return (string)getValue("stop_order"); } set { this["stop_order"] = value; } }
			public bool Isstop_orderNull() { return IsNull("stop_order"); }
			public void Setstop_orderNull() { this["stop_order"] = DBNull.Value; }
			public string stop_limit_flag { get { return (string)getValue("stop_limit_flag"); } set { this["stop_limit_flag"] = value; } }
			public bool Isstop_limit_flagNull() { return IsNull("stop_limit_flag"); }
			public void Setstop_limit_flagNull() { this["stop_limit_flag"] = DBNull.Value; }
			public decimal sl_price { get { return (decimal)getValue("sl_price"); } set { this["sl_price"] = value; } }
			public bool Issl_priceNull() { return IsNull("sl_price"); }
			public void Setsl_priceNull() { this["sl_price"] = DBNull.Value; }
			public string sl_side { get { return (string)getValue("sl_side"); } set { this["sl_side"] = value; } }
			public bool Issl_sideNull() { return IsNull("sl_side"); }
			public void Setsl_sideNull() { this["sl_side"] = DBNull.Value; }
			public string sl_value_type { get { return (string)getValue("sl_value_type"); } set { this["sl_value_type"] = value; } }
			public bool Issl_value_typeNull() { return IsNull("sl_value_type"); }
			public void Setsl_value_typeNull() { this["sl_value_type"] = DBNull.Value; }
			public decimal last_trail_price { get { return (decimal)getValue("last_trail_price"); } set { this["last_trail_price"] = value; } }
			public bool Islast_trail_priceNull() { return IsNull("last_trail_price"); }
			public void Setlast_trail_priceNull() { this["last_trail_price"] = DBNull.Value; }
			public decimal trail_amount { get { return (decimal)getValue("trail_amount"); } set { this["trail_amount"] = value; } }
			public bool Istrail_amountNull() { return IsNull("trail_amount"); }
			public void Settrail_amountNull() { this["trail_amount"] = DBNull.Value; }
			public decimal trail_percent { get { return (decimal)getValue("trail_percent"); } set { this["trail_percent"] = value; } }
			public bool Istrail_percentNull() { return IsNull("trail_percent"); }
			public void Settrail_percentNull() { this["trail_percent"] = DBNull.Value; }
			public decimal trail_step_percent { get { return (decimal)getValue("trail_step_percent"); } set { this["trail_step_percent"] = value; } }
			public bool Istrail_step_percentNull() { return IsNull("trail_step_percent"); }
			public void Settrail_step_percentNull() { this["trail_step_percent"] = DBNull.Value; }
			public decimal trail_step_price { get { return (decimal)getValue("trail_step_price"); } set { this["trail_step_price"] = value; } }
			public bool Istrail_step_priceNull() { return IsNull("trail_step_price"); }
			public void Settrail_step_priceNull() { this["trail_step_price"] = DBNull.Value; }
			public decimal tick_differ { get { return (decimal)getValue("tick_differ"); } set { this["tick_differ"] = value; } }
			public bool Istick_differNull() { return IsNull("tick_differ"); }
			public void Settick_differNull() { this["tick_differ"] = DBNull.Value; }
			public decimal tick_trail { get { return (decimal)getValue("tick_trail"); } set { this["tick_trail"] = value; } }
			public bool Istick_trailNull() { return IsNull("tick_trail"); }
			public void Settick_trailNull() { this["tick_trail"] = DBNull.Value; }
			public int step_count { get { return (int)getValue("step_count"); } set { this["step_count"] = value; } }
			public bool Isstep_countNull() { return IsNull("step_count"); }
			public void Setstep_countNull() { this["step_count"] = DBNull.Value; }
			public string user_remark { get { return (string)getValue("user_remark"); } set { this["user_remark"] = value; } }
			public bool Isuser_remarkNull() { return IsNull("user_remark"); }
			public void Setuser_remarkNull() { this["user_remark"] = DBNull.Value; }
			public decimal SP_REF_PRICE { get { return (decimal)getValue("SP_REF_PRICE"); } set { this["SP_REF_PRICE"] = value; } }
			public bool IsSP_REF_PRICENull() { return IsNull("SP_REF_PRICE"); }
			public void SetSP_REF_PRICENull() { this["SP_REF_PRICE"] = DBNull.Value; }
			public int FOLLOW_SCHED_OR_ORDER_TYPE { get { return (int)getValue("FOLLOW_SCHED_OR_ORDER_TYPE"); } set { this["FOLLOW_SCHED_OR_ORDER_TYPE"] = value; } }
			public bool IsFOLLOW_SCHED_OR_ORDER_TYPENull() { return IsNull("FOLLOW_SCHED_OR_ORDER_TYPE"); }
			public void SetFOLLOW_SCHED_OR_ORDER_TYPENull() { this["FOLLOW_SCHED_OR_ORDER_TYPE"] = DBNull.Value; }
			public decimal LOSS_PRICE { get { return (decimal)getValue("LOSS_PRICE"); } set { this["LOSS_PRICE"] = value; } }
			public bool IsLOSS_PRICENull() { return IsNull("LOSS_PRICE"); }
			public void SetLOSS_PRICENull() { this["LOSS_PRICE"] = DBNull.Value; }
			public decimal LOSS_AMOUNT { get { return (decimal)getValue("LOSS_AMOUNT"); } set { this["LOSS_AMOUNT"] = value; } }
			public bool IsLOSS_AMOUNTNull() { return IsNull("LOSS_AMOUNT"); }
			public void SetLOSS_AMOUNTNull() { this["LOSS_AMOUNT"] = DBNull.Value; }
			public decimal PROFIT_PRICE { get { return (decimal)getValue("PROFIT_PRICE"); } set { this["PROFIT_PRICE"] = value; } }
			public bool IsPROFIT_PRICENull() { return IsNull("PROFIT_PRICE"); }
			public void SetPROFIT_PRICENull() { this["PROFIT_PRICE"] = DBNull.Value; }
			public decimal PROFIT_AMOUNT { get { return (decimal)getValue("PROFIT_AMOUNT"); } set { this["PROFIT_AMOUNT"] = value; } }
			public bool IsPROFIT_AMOUNTNull() { return IsNull("PROFIT_AMOUNT"); }
			public void SetPROFIT_AMOUNTNull() { this["PROFIT_AMOUNT"] = DBNull.Value; }
			public bool SP_BULLISH { get { return (bool)getValue("SP_BULLISH"); } set { this["SP_BULLISH"] = value; } }
			public bool IsSP_BULLISHNull() { return IsNull("SP_BULLISH"); }
			public void SetSP_BULLISHNull() { this["SP_BULLISH"] = DBNull.Value; }
			public bool BULLISH { get { return (bool)getValue("BULLISH"); } set { this["BULLISH"] = value; } }
			public bool IsBULLISHNull() { return IsNull("BULLISH"); }
			public void SetBULLISHNull() { this["BULLISH"] = DBNull.Value; }
			public decimal SP_TOLERANCE_STOP { get { return (decimal)getValue("SP_TOLERANCE_STOP"); } set { this["SP_TOLERANCE_STOP"] = value; } }
			public bool IsSP_TOLERANCE_STOPNull() { return IsNull("SP_TOLERANCE_STOP"); }
			public void SetSP_TOLERANCE_STOPNull() { this["SP_TOLERANCE_STOP"] = DBNull.Value; }
			public bool SP_STOP_LOSS { get { return (bool)getValue("SP_STOP_LOSS"); } set { this["SP_STOP_LOSS"] = value; } }
			public bool IsSP_STOP_LOSSNull() { return IsNull("SP_STOP_LOSS"); }
			public void SetSP_STOP_LOSSNull() { this["SP_STOP_LOSS"] = DBNull.Value; }
			public string cr_amend_status { get { return (string)getValue("cr_amend_status"); } set { this["cr_amend_status"] = value; } }
			public bool Iscr_amend_statusNull() { return IsNull("cr_amend_status"); }
			public void Setcr_amend_statusNull() { this["cr_amend_status"] = DBNull.Value; }
			public string amend_status { get { return (string)getValue("amend_status"); } set { this["amend_status"] = value; } }
			public bool Isamend_statusNull() { return IsNull("amend_status"); }
			public void Setamend_statusNull() { this["amend_status"] = DBNull.Value; }
			public string ORDER_VALIDITY { get { return (string)getValue("ORDER_VALIDITY"); } set { this["ORDER_VALIDITY"] = value; } }
			public bool IsORDER_VALIDITYNull() { return IsNull("ORDER_VALIDITY"); }
			public void SetORDER_VALIDITYNull() { this["ORDER_VALIDITY"] = DBNull.Value; }
			public string LIFE_TIME { get { return (string)getValue("LIFE_TIME"); } set { this["LIFE_TIME"] = value; } }
			public bool IsLIFE_TIMENull() { return IsNull("LIFE_TIME"); }
			public void SetLIFE_TIMENull() { this["LIFE_TIME"] = DBNull.Value; }
			public string HOLD_RELEASE_TIME { get { return (string)getValue("HOLD_RELEASE_TIME"); } set { this["HOLD_RELEASE_TIME"] = value; } }
			public bool IsHOLD_RELEASE_TIMENull() { return IsNull("HOLD_RELEASE_TIME"); }
			public void SetHOLD_RELEASE_TIMENull() { this["HOLD_RELEASE_TIME"] = DBNull.Value; }
			public string TransactionUID { get { return (string)getValue("TransactionUID"); } set { this["TransactionUID"] = value; } }
			public bool IsTransactionUIDNull() { return IsNull("TransactionUID"); }
			public void SetTransactionUIDNull() { this["TransactionUID"] = DBNull.Value; }
			public string ClientKey { get { return (string)getValue("ClientKey"); } set { this["ClientKey"] = value; } }
			public bool IsClientKeyNull() { return IsNull("ClientKey"); }
			public void SetClientKeyNull() { this["ClientKey"] = DBNull.Value; }
			public string OrderValidType { get { return (string)getValue("OrderValidType"); } set { this["OrderValidType"] = value; } }
			public bool IsOrderValidTypeNull() { return IsNull("OrderValidType"); }
			public void SetOrderValidTypeNull() { this["OrderValidType"] = DBNull.Value; }
			public string OrderSubType { get { return (string)getValue("OrderSubType"); } set { this["OrderSubType"] = value; } }
			public bool IsOrderSubTypeNull() { return IsNull("OrderSubType"); }
			public void SetOrderSubTypeNull() { this["OrderSubType"] = DBNull.Value; }
			/// <summary>The order quantity under the name the SP condition panels use.</summary>
			public decimal QTY { get { return qty; } set { qty = value; } }
		}
		#endregion

		#region executed_trades
		/// <summary>The table "executed_trades".</summary>
		[Serializable]
		public class executed_tradesDataTable : TypedDataTable<executed_tradesRow>
		{
			public executed_tradesDataTable() : base("executed_trades")
			{
				Columns.Add("trade_id", typeof(string));
				Columns.Add("order_id", typeof(string));
				Columns.Add("client_acc_id", typeof(string));
				Columns.Add("exchange_code", typeof(string));
				Columns.Add("product_id", typeof(string));
				Columns.Add("product_code", typeof(string));
				Columns.Add("bs_flag", typeof(string));
				Columns.Add("price", typeof(decimal));
				Columns.Add("qty", typeof(decimal));
				Columns.Add("trade_time", typeof(DateTime));
				Columns.Add("exch_trade_ref", typeof(string));
			}

			protected executed_tradesDataTable(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
			{
			}

			public executed_tradesRow Newexecuted_tradesRow()
			{
				return (executed_tradesRow)NewRow();
			}

			public void Addexecuted_tradesRow(executed_tradesRow a_row)
			{
				Rows.Add(a_row);
			}

			public void Removeexecuted_tradesRow(executed_tradesRow a_row)
			{
				Rows.Remove(a_row);
			}
		}

		/// <summary>A row of the table "executed_trades": a column that holds DBNull throws StrongTypingException when read.</summary>
		public class executed_tradesRow : TypedDataRow
		{
			internal executed_tradesRow(DataRowBuilder a_builder) : base(a_builder)
			{
			}

			public string trade_id { get { return (string)getValue("trade_id"); } set { this["trade_id"] = value; } }
			public bool Istrade_idNull() { return IsNull("trade_id"); }
			public void Settrade_idNull() { this["trade_id"] = DBNull.Value; }
			public string order_id { get { return (string)getValue("order_id"); } set { this["order_id"] = value; } }
			public bool Isorder_idNull() { return IsNull("order_id"); }
			public void Setorder_idNull() { this["order_id"] = DBNull.Value; }
			public string client_acc_id { get { return (string)getValue("client_acc_id"); } set { this["client_acc_id"] = value; } }
			public bool Isclient_acc_idNull() { return IsNull("client_acc_id"); }
			public void Setclient_acc_idNull() { this["client_acc_id"] = DBNull.Value; }
			public string exchange_code { get { return (string)getValue("exchange_code"); } set { this["exchange_code"] = value; } }
			public bool Isexchange_codeNull() { return IsNull("exchange_code"); }
			public void Setexchange_codeNull() { this["exchange_code"] = DBNull.Value; }
			public string product_id { get { return (string)getValue("product_id"); } set { this["product_id"] = value; } }
			public bool Isproduct_idNull() { return IsNull("product_id"); }
			public void Setproduct_idNull() { this["product_id"] = DBNull.Value; }
			public string product_code { get { return (string)getValue("product_code"); } set { this["product_code"] = value; } }
			public bool Isproduct_codeNull() { return IsNull("product_code"); }
			public void Setproduct_codeNull() { this["product_code"] = DBNull.Value; }
			public string bs_flag { get { return (string)getValue("bs_flag"); } set { this["bs_flag"] = value; } }
			public bool Isbs_flagNull() { return IsNull("bs_flag"); }
			public void Setbs_flagNull() { this["bs_flag"] = DBNull.Value; }
			public decimal price { get { return (decimal)getValue("price"); } set { this["price"] = value; } }
			public bool IspriceNull() { return IsNull("price"); }
			public void SetpriceNull() { this["price"] = DBNull.Value; }
			public decimal qty { get { return (decimal)getValue("qty"); } set { this["qty"] = value; } }
			public bool IsqtyNull() { return IsNull("qty"); }
			public void SetqtyNull() { this["qty"] = DBNull.Value; }
			public DateTime trade_time { get { return (DateTime)getValue("trade_time"); } set { this["trade_time"] = value; } }
			public bool Istrade_timeNull() { return IsNull("trade_time"); }
			public void Settrade_timeNull() { this["trade_time"] = DBNull.Value; }
		}
		#endregion

		#region trace
		/// <summary>The row's values as "column=value" pairs joined by ", ", for traces.</summary>
		public static string Serialize<T>(T a_row) where T : DataRow
		{
			if (a_row == null)
			{
				return "null";
			}
			System.Text.StringBuilder l_text = new System.Text.StringBuilder();
			foreach (DataColumn l_column in a_row.Table.Columns)
			{
				if (l_text.Length > 0)
				{
					l_text.Append(", ");
				}
				l_text.Append(l_column.ColumnName).Append('=').Append(a_row.RowState == DataRowState.Deleted ? a_row[l_column, DataRowVersion.Original] : a_row[l_column]);
			}
			return l_text.ToString();
		}
		#endregion
	}
}
