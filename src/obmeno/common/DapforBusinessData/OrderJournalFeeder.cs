/*
 * Holds one order journal row as string fields for a Dapfor grid, and raises PropertyChanged
 * whenever a property's value actually changes. Each field id constant is used twice: as the
 * argument of the [Field] attribute that tags a property, and as the name carried in that
 * property's change event, so both places name the field the same way. Every value, including
 * price and quantity, is kept as text, so formatting is done by whoever assigns it. The
 * constructor fills only the status; every other field starts as null until its setter is called.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Dapfor.Net.Data;
using lib.data;
using lib.exception;
using lib.util;

namespace obmeno.common.DapforBusinessData
{
	/// <summary>
	/// Values are set one property at a time with no bulk load, so filling a row raises one event
	/// for each field whose value changes.
	/// </summary>
	public class OrderJournalFeeder : INotifyPropertyChanged
	{
		/// <summary>
		/// The status is written to its backing field directly, so no PropertyChanged is raised for
		/// it; nothing can have subscribed before construction ends anyway. Passing null leaves the
		/// status null, like every other field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OrderJournalFeeder(string order_status)
		{
			_order_status = order_status;
		}
		/// <summary>
		/// The event carries the lowercase field id, for example order_status, not the property
		/// name Order_status, so listeners have to match on the field id.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The handler is checked before the call because invoking an event that has no subscribers
		/// throws a NullReferenceException; with no listeners, a change is stored without any
		/// event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Notify(string fieldId) 
		{
			if (PropertyChanged != null) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(fieldId));
			}
		}

 		#region Field ID
		/// <summary>
		/// Each id is the key a property is known by, both to the Dapfor field attribute and to
		/// change listeners, so editing one value here changes both at once.
		/// </summary>
		public const string FieldOrder_status_icon = "order_status_icon";
        public const string FieldOrder_status = "order_status";
		public const string FieldCr_action_code = "cr_action_code";
		public const string FieldCr_amend_status = "cr_amend_status";
        public const string FieldOrder_no = "order_no";
        public const string FieldClient_acc_code = "client_acc_code";
        public const string FieldBs_flag = "bs_flag";
        public const string FieldProduct_code = "product_code";
        public const string FieldPrice = "price";
        public const string FieldQty = "qty";
        public const string FieldAmt = "amt";
        public const string FieldBuy_qty = "buy_qty";
        public const string FieldSell_qty = "sell_qty";
        public const string FieldExec_amt = "exec_amt";
        public const string FieldExec_avg_price = "exec_avg_price";
        public const string FieldExec_qty = "exec_qty";
        public const string FieldOutstand_qty = "outstand_qty";
        public const string FieldReject_qty = "reject_qty";
        public const string FieldCreate_user = "create_user";
        public const string FieldCreate_time = "create_time";
        public const string FieldOrder_type = "order_type";
        public const string FieldInput_channel = "input_channel";
        public const string FieldUpdated_user = "updated_user";
        public const string FieldUpdated_time = "updated_time";
        public const string FieldAcknowledge_time = "acknowledge_time";
        public const string FieldOrder_expiry_date = "order_expiry_date";
        public const string FieldDealer_user = "dealer_user";
        public const string FieldAe_code = "ae_code";
        public const string FieldAcknowledged = "acknowledged";
        public const string FieldExchange_code = "exchange_code";
        public const string FieldRouting_id = "routing_id";
        public const string FieldExch_order_time = "exch_order_time";
        public const string FieldExch_broker_code = "exch_broker_code";
        public const string FieldExch_order_no = "exch_order_no";
        public const string FieldExch_device = "exch_device";
        public const string FieldCr_price = "cr_price";
        public const string FieldCr_qty = "cr_qty";
        public const string FieldProduct_name = "product_name";
        public const string FieldClient_acc_name = "client_acc_name";
        public const string FieldOrder_status_name = "order_status_name";
        public const string FieldRelease_cond = "release_cond";
        public const string FieldReference = "reference";
        public const string FieldReference1 = "reference1";
        public const string FieldApprove_reason = "approve_reason";
        public const string FieldRow_no = "row_no";
        public const string FieldApprove_user = "approve_user";
        public const string FieldLast_cr_user = "last_cr_user";
        public const string FieldAuto_notify = "auto_notify";
		public const string FieldOrder_id = "order_id";
        public const string FieldCacc_order_id = "cacc_order_id";
        public const string FieldAction_settle = "action_settle";
        public const string FieldTrigger_price = "trigger_price";
        public const string FieldTarget_price = "target_price";
		#endregion
 
  		#region CLASS LEVEL FIELD
		/// <summary>
		/// Backing fields all default to null, and a property reads back exactly the string last
		/// assigned, with no trimming or conversion.
		/// </summary>
		private string _order_status_icon;
        private string _order_status;
        private string _cr_action_code;
        private string _cr_amend_status;
        private string _order_no;
		private string _client_acc_code;
		private string _bs_flag;
        private string _product_code;
        private string _price;
        private string _qty;
        private string _amt;
        private string _buy_qty;
        private string _sell_qty;
        private string _exec_amt;
        private string _exec_avg_price;
        private string _exec_qty;
        private string _outstand_qty;
        private string _reject_qty;
        private string _create_user;
        private string _create_time;
        private string _order_type;
        private string _input_channel;
        private string _updated_user;
        private string _updated_time;
        private string _acknowledge_time;
        private string _order_expiry_date;
        private string _dealer_user;
        private string _ae_code;
        private string _acknowledged;
        private string _exchange_code;
        private string _routing_id;
        private string _exch_order_time;
        private string _exch_broker_code;
        private string _exch_order_no;
        private string _exch_device;
        private string _cr_price;
        private string _cr_qty;
        private string _product_name;
        private string _client_acc_name;
        private string _order_status_name;
        private string _release_cond;
        private string _reference;
        private string _reference1;
        private string _approve_reason;
        private string _row_no;
        private string _approve_user;
        private string _last_cr_user;
        private string _auto_notify;
		private string _order_id;
        private string _cacc_order_id;
        private string _action_settle;
        private string _trigger_price;
        private string _target_price;
		#endregion
 
		#region CLASS PROPERTY
		
		/// <summary>
		/// Every property here follows one pattern: the getter returns the backing field, and the
		/// setter compares by string value, stores the new value, then notifies with that
		/// property's own field id. Assigning the same text again, or null over null, raises
		/// nothing, but an empty string over null counts as a change and notifies.
		/// </summary>
		[Field(FieldOrder_status_icon)]
		public string Order_status_icon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _order_status_icon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_order_status_icon != value)
				{
					_order_status_icon = value;
					Notify(FieldOrder_status_icon);
				}
			}
		}
		
		/// <summary>
		/// Unlike the constructor, this setter notifies, so a row built with status A and then set
		/// to B raises exactly one order_status event.
		/// </summary>
		[Field(FieldOrder_status)]
		public string Order_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _order_status;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_order_status != value)
				{
					_order_status = value;
					Notify(FieldOrder_status);
				}
			}
		}

		[Field(FieldOrder_no)]
		public string Order_no
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _order_no;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_order_no != value)
				{
					_order_no = value;
					Notify(FieldOrder_no);
				}
			}
		}

		[Field(FieldCr_action_code)]
		public string Cr_action_code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cr_action_code;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_cr_action_code != value)
				{
					_cr_action_code = value;
					Notify(FieldCr_action_code);
				}
			}
		}

		/// <summary>
		/// The flag is stored as given; nothing limits it to particular values.
		/// </summary>
		[Field(FieldBs_flag)]
		public string Bs_flag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _bs_flag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_bs_flag != value)
				{
					_bs_flag = value;
					Notify(FieldBs_flag);
				}
			}
		}

		[Field(FieldClient_acc_code)]
		public string Client_acc_code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _client_acc_code;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_client_acc_code != value)
				{
					_client_acc_code = value;
					Notify(FieldClient_acc_code);
				}
			}
		}

		[Field(FieldProduct_code)]
		public string Product_code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _product_code;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_product_code != value)
				{
					_product_code = value;
					Notify(FieldProduct_code);
				}
			}
		}

		/// <summary>
		/// Price is compared as text, so replacing "10.50" with "10.5" counts as a change and
		/// raises an event even though the number is the same.
		/// </summary>
		[Field(FieldPrice)]
		public string Price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _price;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_price != value)
				{
					_price = value;
					Notify(FieldPrice);
				}
			}
		}


		#endregion
 
	}
}
