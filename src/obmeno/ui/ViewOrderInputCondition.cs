/*
 * Panel for editing one conditional order: trigger direction, condition price, quantities,
 * condition code, validity and expiry day. getCondition reads the fields into a new
 * OrderCondition. setCondition and setConditionAndOrder fill the fields back in, and both start
 * with resetValue. setupOrderCondition installs query handlers on the validity, order-class and
 * condition lookups; each query refreshes the cached lists for the exchange shown at that moment
 * and finishes through a TradeSysSvc callback. setConditionAndOrder writes validity and expiry
 * into the sequence's AddInfo under COND_ORDER_VALIDITY_TYPE and COND_ORDER_EXPIRY_TIME, and
 * setCondition reads those keys back first.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dapfor.Windows.Forms.COM;
using Dapfor.Windows.Forms.COM.DateHelper;

using lib.appevent;
using lib.client;
using lib.dialog;
using lib.ui.control;
using lib.ui.events;
using lib.util;

using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// Condition panel for conditional orders: trigger side, price and quantities, condition code,
	/// validity and expiry.
	/// </summary>
	public class ViewOrderInputCondition : UIView
	{
		/// <summary>
		/// Raised by onConditionChanged after the condition lookup changes and at the end of
		/// setConditionAndOrder; setCondition does not raise it.
		/// </summary>
		public event EventHandler ConditionChanged;

		public ViewOrderInputCondition()
		{
			this.InitializeComponent();

			this.SetForceToSave(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private UILayoutPanel m_mainLayout_Container;
		private UILayoutPanel m_mainLayout;
		/// <summary>
		/// Its CodeText supplies EXCHANGE_CODE to every lookup query installed by
		/// setupOrderCondition.
		/// </summary>
		private UILookupField txtExchange;
		private UILookupField txtOrderClass;
		private UILookupField txtCond;
		private UILookupField txtMoment;
		private UINumberField txtMomentValue;
		private UINumberField txtQty;
		private UINumberField txtMax;
		private UINumberField txtBasePrice;
		public UILookupField txtValidity;
		public UINumberField txtExpiryDay;
		/// <summary>The condition lists hold the common conditions (Y) rather than the exchange's own (N).</summary>
		private bool orderCommonCondition;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_mainLayout_Container = new UILayoutPanel();
			this.m_mainLayout = new UILayoutPanel();
			this.txtExchange = new UILookupField();
			this.txtOrderClass = new UILookupField();
			this.txtCond = new UILookupField();
			this.txtMoment = new UILookupField();
			this.txtMomentValue = new UINumberField();
			this.txtQty = new UINumberField();
			this.txtMax = new UINumberField();
			this.txtBasePrice = new UINumberField();
			this.txtValidity = new UILookupField();
			this.txtExpiryDay = new UINumberField();
			this.txtExchange.Name = "txtExchange";
			this.txtOrderClass.Name = "txtOrderClass";
			this.txtCond.Name = "txtCond";
			this.txtMoment.Name = "txtMoment";
			this.txtMomentValue.Name = "txtMomentValue";
			this.txtQty.Name = "txtQty";
			this.txtMax.Name = "txtMax";
			this.txtBasePrice.Name = "txtBasePrice";
			this.txtValidity.Name = "txtValidity";
			this.txtExpiryDay.Name = "txtExpiryDay";
			this.m_mainLayout.AutoSize = true;
			this.m_mainLayout.Controls.Add(this.txtExchange);
			this.m_mainLayout.Controls.Add(this.txtOrderClass);
			this.m_mainLayout.Controls.Add(this.txtCond);
			this.m_mainLayout.Controls.Add(this.txtMoment);
			this.m_mainLayout.Controls.Add(this.txtMomentValue);
			this.m_mainLayout.Controls.Add(this.txtQty);
			this.m_mainLayout.Controls.Add(this.txtMax);
			this.m_mainLayout.Controls.Add(this.txtBasePrice);
			this.m_mainLayout.Controls.Add(this.txtValidity);
			this.m_mainLayout.Controls.Add(this.txtExpiryDay);
			this.m_mainLayout_Container.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_mainLayout_Container.AutoScroll = true;
			this.m_mainLayout_Container.Controls.Add(this.m_mainLayout);
			this.Controls.Add(this.m_mainLayout_Container);
			this.Name = "ViewOrderInputCondition";
			this.Size = new System.Drawing.Size(226, 212);
		}

		/// <summary>The condition code of a receipt order: its internal code is its flag code.</summary>
		private string setChangeFlagOrder(string a_internal_code)
		{
			return a_internal_code;
		}
		
		public override void initializeUI()
		{
			base.initializeUI ();


			this.m_mainLayout_Container.initializeDirectControls (this);
			this.m_mainLayout.initializeDirectControls (this);

			// Both handlers are attached only here, so value changes made before initializeUI
			// notify no one.
			this.txtCond.ValueChanged += new EventHandler(txtCond_ValueChanged);
			txtValidity.ValueChanged += new EventHandler(txtValidity_ValueChanged);
		}

		private void txtCond_ValueChanged(Object sender, EventArgs e)
		{	// 주문조건 : Change
			debugOut ("txtCond_ValueChanged : " + txtCond.SelectedValue);

			// Behavior - 총주문수량, 총가능수량 변경 처리
			EventHandler eh = this._getNotUnder("changed");
			// The "changed" handler is optional; the validity default and the ConditionChanged
			// event run either way.
			OrderConditionArgs args = new OrderConditionArgs (this.txtCond.SelectedValue);
			// The "changed" handler receives the newly selected condition code inside
			// OrderConditionArgs.
			if (eh != null) eh (this, args);

			// Outside the chart view, conditions B230MC and BPOSMC always force validity to TODAY.
			if (this._bookmarker._service_name != "CHART_VIEW")
				if (txtCond.SelectedValue == OrderCondition.CODE_B230MC || txtCond.SelectedValue == OrderCondition.CODE_BPOSMC) txtValidity.SelectedValue = ValidityType.TODAY;

			// Raised after the validity override, so subscribers already see TODAY for the two
			// forced codes.
			onConditionChanged (e);
		}

		public void resetValue()
		{
			// Only txtCond's defaultValue is changed here; the trigger, price and quantity fields
			// stay as they are and are overwritten by the set methods.
			this.txtValidity.SelectedValue = "";
			this.txtExpiryDay.Text = "";
			this.txtCond.defaultValue = "";
		}

		/// <summary>
		/// An empty or unrecognised side reads the compare code from the trigger selector. BUY
		/// always maps to CGIC and SELL to CLIC.
		/// </summary>
		private String getCompareOperator(String a_bs)
		{
			// Worked example: a_bs BUY gives CGIC even when the selector shows SELL, while an
			// empty a_bs with the selector on SELL gives CRIC.
			switch(a_bs)
			{
				default:
					switch(txtMoment.SelectedValue)
					{
						case lib.ui.UIConstAdapter.CDIR_CODE_BUY:  return "CLIC";
						case lib.ui.UIConstAdapter.CDIR_CODE_SELL: return "CRIC";
						default:                                   return "CGIC";
					}
				case lib.ui.UIConstAdapter.CDIR_CODE_BUY:
					return "CGIC";
				case lib.ui.UIConstAdapter.CDIR_CODE_SELL:
					return "CLIC";
			}
		}

		public OrderCondition getCondition(String a_bs)
		{
			OrderCondition cond = new OrderCondition();

			cond.PriceType = OrderCondition.PriceTypes.COMMON;
			cond.RefreshSide = getCompareOperator(a_bs);
			// The condition price comes from txtMomentValue.convertToPrice, cast to Decimal.
			cond.ConditionPrice = (Decimal) this.txtMomentValue.convertToPrice();

			cond.ConditionQty = this.txtQty.Value;
			// Quantity type is NUMERIC only for a quantity above zero. A zero quantity means NONE.
			cond.ConditionQtyType = (decimal.Compare(this.txtQty.Value, 0) > 0) ?
				OrderCondition.QuantityType.NUMERIC : OrderCondition.QuantityType.NONE;
			// The maximum is copied whatever its selection. Only OrderQtyType depends on the
			// selected value, so "3" gives NUMERIC and "0" gives NONE.
			cond.MaxUnfilledQty = this.txtMax.Value;
			// A max selection not yet made (no condition set on the panel) reads as NONE.
			cond.OrderQtyType = (Conv.toInt(this.txtMax.SelectedValue) > 0) ?
				OrderCondition.QuantityType.NUMERIC : OrderCondition.QuantityType.NONE;

			// OrderCondCode keeps the selected value and OrderCondCd keeps the code text shown in
			// the lookup.
			cond.OrderCondCode = this.txtCond.SelectedValue;
			cond.OrderCondCd = this.txtCond.CodeText;
			// One validity value is written to both the condition validity and the order validity.
			cond.ConditionValidity = cond.OrderValidity = this.txtValidity.SelectedValue;
			cond.BasePrice = Conv.toDecimal(this.txtBasePrice.Value);

			// A trade time of zero leaves date and time blank and takes expiry from the text box.
			// Otherwise the stamps come from StringHelper.ToDateTime("").
			if(decimal.Compare(this.getTradeTime(), 0) == 0)
			{
				cond.ConditionDate = cond.OrderDate = "" ;
				cond.ConditionTime = cond.OrderTime = "";
				// The expiry text is copied, exactly as typed, into both expiry fields.
				cond.OrderExpiryDate = cond.ConditionExpiryDate = txtExpiryDay.Text;
			}  
			else
			{
				// Date, time and expiry are each converted separately, in yyyyMMdd, HHmmss and
				// yyMMddHHmm form.
				cond.ConditionDate = cond.OrderDate = lib.util.StringHelper.ToString(lib.util.StringHelper.ToDateTime(""), "yyyyMMdd");
				cond.ConditionTime = cond.OrderTime = StringHelper.ToString(lib.util.StringHelper.ToDateTime(""), "HHmmss");
				cond.OrderExpiryDate = cond.ConditionExpiryDate = StringHelper.ToString(lib.util.StringHelper.ToDateTime(""), "yyMMddHHmm");
			}

			return cond;
		}

		public void setCondition(OrderCondition a_cond)
		{
			// Resetting first stops validity and expiry from keeping a previous order's values
			// when the sequence holds none.
			this.resetValue();

			// condition
			switch (a_cond.RefreshSide)
			{
				// A RefreshSide that matches none of the three codes leaves the trigger selector
				// as it was.
				case "CLIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_BUY);  break;
				case "CRIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_SELL); break;
				// RefreshSide codes map back to the trigger selector as the reverse of
				// getCompareOperator's default branch.
				case "CGIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_EQ);   break;
			}
			// The price is shown as the string form of ConditionPrice.
			this.txtMomentValue.setValue(StringHelper.ToString(a_cond.ConditionPrice));

			// This null check comes after a_cond has already been dereferenced above.
			if(a_cond != null)
			{
				this.txtQty.Value = a_cond.ConditionQty;
				this.txtMax.Value = a_cond.MaxUnfilledQty;
			}

			this.txtBasePrice.Value     = a_cond.BasePrice;

			// The lookup selection is saved and restored around the quiet select, so this
			// programmatic pick is not kept as the user's choice, even when selection throws.
			LookupSelectedValue savedCOD = this.txtCond.Lookups["FLAG_CODE"].SaveAndClearSelected();
			try
			{
				this.txtCond.selectValue(a_cond.OrderCondCode, lib.ui.form.UIConst.LF_SELECTED_QUIETEVENT_SETVALUE_FALSE);
			}
			catch (System.Exception qe)
			{
				// A failed selection is logged and shown in a message box, and setCondition then
				// carries on with validity and expiry.
				lib.util.Logs.logExcept(this, qe);
				lib.dialog.MsgBox.exclamation(this, qe.Message);
			}
			finally
			{
				this.txtCond.Lookups["FLAG_CODE"].LoadFromSaved(savedCOD);
			}
	
			// validity & expiry time
			try
			{
				// Validity and expiry saved in the sequence take priority. If either key is
				// missing, the code falls back to the condition's values.
				this.txtValidity.SelectedValue = this.sequence.AddInfo["COND_ORDER_VALIDITY_TYPE"].ToString();
				this.txtExpiryDay.Text = this.sequence.AddInfo["COND_ORDER_EXPIRY_TIME"].ToString();
			}
			catch
			{
				this.txtValidity.SelectedValue = a_cond.OrderValidity;
				// With a zero trade time the expiry box keeps the blank that resetValue left in
				// it.
				if(decimal.Compare(this.getTradeTime(), 0) != 0) txtExpiryDay.Text = a_cond.OrderExpiryDate;
			}
		}

		/// <summary>
		/// Fills the panel from a condition and its order row, using UNFILLED_QTY, INTERNAL_CODE,
		/// IP_TYPE, RESERVED4 and EXPIRY_DATE. It saves validity and expiry into the sequence for a
		/// later setCondition, then raises ConditionChanged.
		/// </summary>
		public void setConditionAndOrder(OrderCondition a_cond, DataRow a_order_row)
		{
			this.resetValue();

			// condition

			switch (a_cond.RefreshSide)
			{
				case "CLIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_BUY);  break;
				case "CRIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_SELL); break;
				case "CGIC":   this.txtMoment.selectValue(lib.ui.UIConstAdapter.CDIR_CODE_EQ);   break;
			}

			this.txtMomentValue.setValue(StringHelper.ToString(a_cond.ConditionPrice));

			// Unlike setCondition, the quantity fields are set from the quantity types. The
			// maximum's value comes from the order's unfilled quantity.
			this.txtQty.selectValue(a_cond.ConditionQtyType);
			this.txtMax.setValue(a_order_row["UNFILLED_QTY"]);
			this.txtMax.selectValue(a_cond.OrderQtyType);

			this.txtBasePrice.Value = a_cond.BasePrice;

			LookupSelectedValue savedCOD = this.txtCond.Lookups["FLAG_CODE"].SaveAndClearSelected();
			try
			{
				//BRM.receipt_type만 처리
				if(lib.util.Conv.toInt(a_order_row["INTERNAL_CODE"]) >= 30)
				{
					// For internal codes of 30 and above, the condition is cleared quietly and its
					// text set to FlagOrderCode.NULLFLAG_WHITE. The internal code itself is then
					// selected without the quiet flag, so a row value of 35 selects "35".
					this.txtCond.selectValue(null, lib.ui.form.UIConst.LF_SELECTED_QUIETEVENT_SETVALUE_FALSE);
					this.txtCond.setText(FlagOrderCode.NULLFLAG_WHITE);
					this.txtCond.selectValue(this.setChangeFlagOrder(a_order_row["INTERNAL_CODE"].ToString()));
				}
				else
					this.txtCond.selectValue(a_cond.OrderCondCode, lib.ui.form.UIConst.LF_SELECTED_QUIETEVENT_SETVALUE_FALSE);
				
			}
			catch (System.Exception qe)
			{
				lib.util.Logs.logExcept(this, qe);
				lib.dialog.MsgBox.exclamation(this, qe.Message);
			}
			finally
			{
				this.txtCond.Lookups["FLAG_CODE"].LoadFromSaved(savedCOD);
			}
	

			// validity & expiry time
			this.txtValidity.SelectedValue = lib.util.Conv.convAlnoZoVailDitityType(
				a_order_row["IP_TYPE"].ToString(), 
				lib.util.Conv.toInt(a_order_row["INTERNAL_CODE"]), 
				lib.util.Conv.ifNull(a_order_row["RESERVED4"], "").Trim()
			);

			// The validity set just above comes from IP_TYPE, INTERNAL_CODE and the trimmed
			// RESERVED4, with a null RESERVED4 treated as "". The expiry is parsed from
			// EXPIRY_DATE in yyyyMMddHHmmss form.
			DateTime expirDate = StringHelper.ToDateTime(a_order_row["EXPIRY_DATE"].ToString(), "yyyyMMddHHmmss");
			try
			{
				// The same validity and the expiry, in yyMMddHHmm form, go into AddInfo. These are
				// the keys setCondition tries first.
				this.sequence.AddInfo["COND_ORDER_VALIDITY_TYPE"] = lib.util.Conv.convAlnoZoVailDitityType(
					a_order_row["IP_TYPE"].ToString(),
					lib.util.Conv.toInt(a_order_row["INTERNAL_CODE"]),
					lib.util.Conv.ifNull(a_order_row["RESERVED4"], "").Trim()
				);

				this.sequence.AddInfo["COND_ORDER_EXPIRY_TIME"] = StringHelper.ToString(expirDate, "yyMMddHHmm");
			}
			catch
			{
				// A failed store clears expiry only when trade time is non-zero.
				if(decimal.Compare(this.getTradeTime(), 0) != 0) txtExpiryDay.Text = "";
			}

			// Raised even when the condition selection above failed and was only reported.
			onConditionChanged(EventArgs.Empty);
		}

		public void setPSCode(String a_ps_code)
		{
			
		}

		private void txtValidity_ValueChanged(Object sender, EventArgs e)
		{
			// Behavior - 총주문수량, 총가능수량 변경 처리
			EventHandler eh = this._getNotUnder("changed");
			// Without a "changed" handler nothing happens here; a validity change never raises
			// ConditionChanged.
			if (eh == null) { return; }

			OrderConditionArgs args = new OrderConditionArgs (this.txtValidity.SelectedValue);
			eh (this, args);
		}

		private void view_ConditionChanged(Object sender, EventArgs e)
		{

		}
		private void onConditionChanged(EventArgs e)
		{
			// Copying the delegate to a local means the null check and the call both use the same
			// handler list.
			EventHandler eh = ConditionChanged;
			if (eh != null) eh(this, e);
		}

		private void debugOut(Object a_msg, params Object [] a_param)
		{
			lib.util.Logs.logOut (this, a_msg, a_param);
		}

		public void setValues(DataRow a_row)
		{
			if(a_row == null) {return;}

			// Only a non-null row is passed on, to deleteSequence.
			deleteSequence(a_row);
		}

		public void saveValues(DataRow a_row)
		{
			// Only logs; the row is not modified.
			lib.util.Logs.logOut (this, "ViewOrderInputCondition.saveValues", a_row);
		}

		public void setUpdateMode()
		{

		}

		public void setupOrderCondition(String a_exchangeCode)
		{
			// Shared by all three lambdas below. Each lambda assigns it just before use, so no
			// value carries over from one query to the next.
			string orderCondidtionCommon;

			// Each lookup asks again on every query, using the exchange current at that moment.
			// The result arrives through the callback that fills the event result.
			this.txtValidity.Lookups ["FLAG_CODE"].Profile = makeCodeLookup ( "COND_ORDER_VALIDITY_TYPE", "FLAG_CODE", "CODE_NAME", "mts.ui.dialog.PopupDialogOrderInputLookup", "null", this ); 
			// A validity query sends the exchange box's code text as EXCHANGE_CODE and "CO" as
			// SESSION_MERGE_TYPE.
			this.txtValidity.Lookups ["FLAG_CODE"].defaultQueryData = new LookupDataEventHandler ((a_sender, a_event_args) =>
			{
				DataKeyValue[] as_args = new DataKeyValue[2];

				as_args [0] = new DataKeyValue ();
				as_args [0].Key = "EXCHANGE_CODE";
				as_args [0].Value = txtExchange.CodeText;

				as_args [1] = new DataKeyValue ();
				as_args [1].Key = "SESSION_MERGE_TYPE";
				as_args [1].Value = "CO";

				InfoManager.Instance.getOrderCondition().refreshOrderValidity (as_args);

				// The common-condition flag is read at query time, not at setup.
				if (orderCommonCondition) {orderCondidtionCommon = "Y";} else {orderCondidtionCommon = "N";}

				// The query finishes only when this callback runs and sets Result and IsDone; the
				// callback itself returns null.
				TradeSysSvc.Instance.getOrderCondition().setupOrderCondition(orderCondidtionCommon, 
					(DataTable a_data)=>
					{
						a_event_args.Result = a_data;
						a_event_args.IsDone = true;

						return null;
					});
			});
			// Profile and defaultQueryData are replaced on every call, but this += adds one more
			// conditions handler each time setupOrderCondition runs.
			this.txtValidity.Lookups ["FLAG_CODE"].defaultQueryConditions += new LookupConditionEventHandler ((a_sender, a_event_and, a_in_args) =>
			{
				a_in_args.AppendCondition = UILookupObject.APPEND_CONDITION_METADATA;
			});
			// The order-class lookup follows the same pattern with only EXCHANGE_CODE, refreshing
			// through refreshConditionType.
			this.txtOrderClass.Lookups ["FLAG_CODE"].Profile = makeCodeLookup ( "COND_ORDER_TYPE", "FLAG_CODE", "CODE_NAME", "mts.ui.dialog.PopupDialogOrderInputLookup", "null", this ); 
			this.txtOrderClass.Lookups ["FLAG_CODE"].defaultQueryData = new LookupDataEventHandler ((a_sender, a_event_args) =>
			{
				DataKeyValue[] as_args = new DataKeyValue[1];

				as_args [0] = new DataKeyValue ();
				as_args [0].Key = "EXCHANGE_CODE";
				as_args [0].Value = txtExchange.CodeText;

				InfoManager.Instance.getOrderCondition().refreshConditionType(as_args);

				if (orderCommonCondition) {orderCondidtionCommon = "Y";} else {orderCondidtionCommon = "N";}

				TradeSysSvc.Instance.getOrderCondition().setupOrderCondition(orderCondidtionCommon, 
					(DataTable a_data)=>
					{
						a_event_args.Result = a_data;
						a_event_args.IsDone = true;

						return null;
					});
			});
			this.txtOrderClass.Lookups ["FLAG_CODE"].defaultQueryConditions += new LookupConditionEventHandler ((a_sender, a_event_and, a_in_args) =>
			{
				a_in_args.AppendCondition = UILookupObject.APPEND_CONDITION_METADATA;
			});

			// SSE and SZE disable the condition code.
			if (a_exchangeCode == "SSE" || a_exchangeCode == "SZE") {txtCond.enableSoft(false);} else {txtCond.enableSoft(true);}
			// a_exchangeCode only decides whether txtCond is enabled. The condition query below
			// still takes its exchange from txtExchange and refreshes through
			// refreshOrderCondition.
			this.txtCond.Lookups ["FLAG_CODE"].Profile = makeCodeLookup ( "COND_ORDER_TYPE", "FLAG_CODE", "CODE_NAME", "mts.ui.dialog.PopupDialogOrderInputLookup", "null", this ); 
			this.txtCond.Lookups ["FLAG_CODE"].defaultQueryData = new LookupDataEventHandler ((a_sender, a_event_args) =>
			{
				DataKeyValue[] as_args = new DataKeyValue[1];

				as_args [0] = new DataKeyValue ();
				as_args [0].Key = "EXCHANGE_CODE";
				as_args [0].Value = txtExchange.CodeText;

				InfoManager.Instance.getOrderCondition().refreshOrderCondition(as_args);

				if (orderCommonCondition) {orderCondidtionCommon = "Y";} else {orderCondidtionCommon = "N";}

				TradeSysSvc.Instance.getOrderCondition().setupOrderCondition(orderCondidtionCommon, 
					(DataTable a_data)=>
					{
						a_event_args.Result = a_data;
						a_event_args.IsDone = true;

						return null;
					});
			});
			this.txtCond.Lookups ["FLAG_CODE"].defaultQueryConditions += new LookupConditionEventHandler ((a_sender, a_event_and, a_in_args) =>
			{
				a_in_args.AppendCondition = UILookupObject.APPEND_CONDITION_METADATA;
			});
		}

		public void setupOrderExpiryDay(String a_exchangeCode)
		{
			// The help text is today's date in yyyyMMdd form. For any validity other than DAY or
			// TODAY, setOrderExpiryDate then replaces it.
			this.txtExpiryDay.setHelpText(lib.util.Conv.getDate().ToString("yyyyMMdd"));

			setOrderExpiryDate(this.txtValidity.SelectedValue);
		}

		public void setupOrderType(String a_type)
		{
			lib.util.Logs.logOut(this._name, "setupOrderType ( 호가유형 생성 ) FID_49137 = " + a_type);

			// Replaces the order-class profile and query handler that setupOrderCondition
			// installed. It sends DSP_ORDER_TYPE and, as PRODUCT_CODE, the order-class box's own
			// code text.
			this.txtOrderClass.Lookups ["FLAG_CODE"].Profile = makeCodeLookup ( "COND_ORDER_TYPE", "FLAG_CODE", "CODE_NAME", "mts.ui.dialog.PopupDialogOrderInputLookup", "null", this ); 
			this.txtOrderClass.Lookups ["FLAG_CODE"].defaultQueryData = new LookupDataEventHandler ((a_sender, a_event_args) =>
			{
				DataKeyValue[] as_args = new DataKeyValue[2];

				as_args [0] = new DataKeyValue ();
				as_args [0].Key = "DSP_ORDER_TYPE";
				as_args [0].Value = a_type;

				as_args [1] = new DataKeyValue ();
				as_args [1].Key = "PRODUCT_CODE";
				as_args [1].Value = txtOrderClass.CodeText;

				InfoManager.Instance.getOrderCondition().refreshOrderConditionByOrderType(a_type, as_args);

				TradeSysSvc.Instance.getOrderCondition().setupOrderCondition();
			});
			this.txtOrderClass.Lookups ["FLAG_CODE"].defaultQueryConditions += new LookupConditionEventHandler ((a_sender, a_event_and, a_in_args) =>
			{
				a_in_args.AppendCondition = UILookupObject.APPEND_CONDITION_METADATA;
			});
		}

		public void setOrderCondition(String orderConditionCode)
		{
			// Refreshes with the single FLAG_CODE key, then sets up the order conditions.
			InfoManager.Instance.getOrderCondition().refreshOrderCondition(new DataKeyValue("FLAG_CODE", orderConditionCode));

			TradeSysSvc.Instance.getOrderCondition().setupOrderCondition();
		}

		public void setExchange(String a_exchange_code)
		{
			// The order types for the exchange are refreshed first, then the condition list with
			// an empty FLAG_CODE, then validity with a blank SESSION_TYPE and the exchange code.
			InfoManager.Instance.getOrderCondition().refreshOrderType(new DataKeyValue("EXCHANGE_CODE", a_exchange_code));
			
			InfoManager.Instance.getOrderCondition().refreshOrderCondition(new DataKeyValue("FLAG_CODE", ""));

			DataKeyValue[] args = new DataKeyValue[2];
			
			args[0] = new DataKeyValue();
			args[0].Key = "SESSION_TYPE";
			args[0].Value = "";

			args[1] = new DataKeyValue();
			args[1].Key = "EXCHANGE_CODE";
			args[1].Value = a_exchange_code;

			InfoManager.Instance.getOrderCondition().refreshOrderValidity(args);
		}
		
		private void setOrderExpiryDate(String a_good_till_type)
		{
			// DAY and TODAY expiry is the trade time. Every other validity leaves the field blank
			// for an eight-character entry.
			if(a_good_till_type == ValidityType.DAY || a_good_till_type == ValidityType.TODAY)
			{
				// The decimal trade time is written into the expiry box in its default string
				// form.
				this.txtExpiryDay.Text = this.getTradeTime().ToString();
			}
			else
			{
				this.txtExpiryDay.setHelpText("8자리");
				this.txtExpiryDay.Text = "";
			}
		}
	}
}
