using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using lib.ui.appform;
using lib.ui.form;
using lib.util;

using obmeno.control;
using obmeno.ui;

namespace obmeno.info
{
	/// <summary>
	/// The order input screens as the other screens reach them: the open ones of a window group, and
	/// filling them with a side, product, price and quantity picked elsewhere (a quote, a journal row,
	/// a position).
	/// </summary>
	public partial class MTSClientInfo
	{
		#region order input screens
		public static IList getOrderInputScreenList(short a_formGroupCode, string a_exchange)
		{
			return getOrderInputScreenList(a_formGroupCode, a_exchange, null);
		}

		/// <summary>
		/// The open order input screens of the window group that take the exchange and, when a_bs is
		/// given, the side.
		/// </summary>
		public static IList getOrderInputScreenList(short a_formGroupCode, string a_exchange, string a_bs)
		{
			ArrayList l_list = new ArrayList();
			foreach (ViewOrderInput l_view in UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(a_formGroupCode, typeof(ViewOrderInput)))
			{
				if (l_view.isExchangeSupported(a_exchange) && (Library.isEmpty(a_bs) || l_view.isBSFlagSupported(a_bs)))
				{
					l_list.Add(l_view);
				}
			}
			return l_list;
		}

		/// <summary>A new order input screen of the function a_function_code (not yet in a window).</summary>
		public static ViewOrderInput getOrderInputScreen(string a_function_code)
		{
			return (ViewOrderInput)UIMainForm.activeMainForm.getFunctionObject(a_function_code);
		}

		public static void fillDataToOrderInputScreen(Control a_control, string a_bs, string a_exchange, string a_product_code, decimal a_price)
		{
			fillDataToOrderInputScreen(a_control, getFormGroupCode(a_control), a_bs, a_exchange, a_product_code, a_price);
		}

		/// <summary>Opens a new order input screen for the exchange and side and sets the values (and condition) on it (the default client account when a_client_acc_code is empty).</summary>
		public static void openNewOrderInputScreen(Control a_control, string a_bs, string a_exchange, string a_product_code, string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition = null)
		{
			ViewOrderInput l_view = new OrderInputFormFactory().showOrderInputForm(a_exchange, false, a_bs);
			l_view.setValue(a_bs, a_exchange, a_product_code, getDefaultClientAcc(a_client_acc_code), a_order_type, a_price, a_qty, a_condition, null, null, DateTime.MinValue);
			l_view.setFocus();
		}

		/// <summary>Fills side, product and price into the group's order input screens, opening one when none is open.</summary>
		public static void fillDataToOrderInputScreen(Control a_control, short a_formGroupCode, string a_bs, string a_exchange, string a_product_code, decimal a_price)
		{
			fillDataToOrderInputScreen(a_control, a_formGroupCode, null, a_bs, null, a_exchange, a_product_code, a_price, -1, null, null, null, DateTime.MinValue, true, true);
		}

		public static int fillDataToOrderInputScreen(Control a_control, string a_client_acc_code, string a_bs, string a_order_type, string a_exchange, string a_product_code, decimal a_price, decimal a_qty, bool a_open_if_none)
		{
			return fillDataToOrderInputScreen(a_control, getFormGroupCode(a_control), a_client_acc_code, a_bs, a_order_type, a_exchange, a_product_code, a_price, a_qty, null, a_open_if_none);
		}

		public static int fillDataToOrderInputScreen(Control a_control, short a_formGroupCode, string a_client_acc_code, string a_bs, string a_order_type, string a_exchange, string a_product_code, decimal a_price, decimal a_qty, string a_condition, bool a_open_if_none)
		{
			return fillDataToOrderInputScreen(a_control, a_formGroupCode, a_client_acc_code, a_bs, a_order_type, a_exchange, a_product_code, a_price, a_qty, a_condition, null, null, DateTime.MinValue, a_open_if_none, true);
		}

		/// <summary>
		/// Sets the values (ViewOrderInput.setValue: null leaves a field, a price of -1 means none) on
		/// every open order input screen of the group that takes the exchange and side; with
		/// a_open_if_none and none open, opens one with the default client account. Returns the number
		/// of screens filled: 0 tells the caller that no screen took the data.
		/// </summary>
		public static int fillDataToOrderInputScreen(Control a_control, short a_formGroupCode, string a_client_acc_code, string a_bs, string a_order_type, string a_exchange, string a_product_code, decimal a_price, decimal a_qty, string a_condition, DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date, bool a_open_if_none, bool a_activate)
		{
			IList l_views = getOrderInputScreenList(a_formGroupCode, a_exchange, a_bs);
			if (l_views.Count == 0 && a_open_if_none)
			{
				l_views.Add(new OrderInputFormFactory().showOrderInputForm(a_exchange, false, a_bs));
				a_client_acc_code = getDefaultClientAcc(a_client_acc_code);
			}
			foreach (ViewOrderInput l_view in l_views)
			{
				l_view.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition, a_cacc_order_row, a_validity, a_expiry_date);
				if (a_activate)
				{
					Form l_form = l_view.FindForm();
					if (l_form != null)
					{
						l_form.Activate();
					}
					l_view.setFocus();
				}
			}
			return l_views.Count;
		}

		/// <summary>Fills the group's order input screens with a condition; opens one when none is open.</summary>
		public static int fillDataToOrderInputScreen(Control a_control, short a_formGroupCode, string a_client_acc_code, string a_bs, string a_order_type, string a_exchange, string a_product_code, decimal a_price, decimal a_qty, string a_condition)
		{
			return fillDataToOrderInputScreen(a_control, a_formGroupCode, a_client_acc_code, a_bs, a_order_type, a_exchange, a_product_code, a_price, a_qty, a_condition, true);
		}

		/// <summary>Fills an order copied from another (condition, validity and expiry with it); opens a screen when none is open.</summary>
		public static int fillDataToOrderInputScreen(Control a_control, int a_formGroupCode, string a_client_acc_code, string a_bs, string a_order_type, string a_exchange, string a_product_code, decimal a_price, decimal a_qty, string a_condition, string a_validity, DateTime a_expiry_date)
		{
			return fillDataToOrderInputScreen(a_control, (short)a_formGroupCode, a_client_acc_code, a_bs, a_order_type, a_exchange, a_product_code, a_price, a_qty, a_condition, null, a_validity, a_expiry_date, true, true);
		}

		/// <summary>Shows the product on the real-time quote screens of the window group that take its exchange.</summary>
		public static void changeRTQuoteStock(Control a_control, short a_formGroupCode, string a_exchange, string a_product_code)
		{
			foreach (UIFunctionFormView l_view in UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(a_formGroupCode, typeof(IViewPriceQuoteDetail)))
			{
				IViewPriceQuoteDetail l_quote = (IViewPriceQuoteDetail)l_view;
				if (l_quote.isExchangeSupported(a_exchange))
				{
					l_quote.setProduct(a_exchange, a_product_code);
				}
			}
		}

		/// <summary>Shows the client account on the client position screens of the window group.</summary>
		public static void fillDataToClientEnquiryScreen(Control a_control, short a_formGroupCode, string a_client_acc_code)
		{
			foreach (IViewClientPosition l_view in UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(a_formGroupCode, typeof(IViewClientPosition)))
			{
				l_view.setClientAcc(a_client_acc_code);
			}
		}

		/// <summary>The window group of the screen holding the control; 0 outside a screen.</summary>
		private static short getFormGroupCode(Control a_control)
		{
			for (Control l_control = a_control; l_control != null; l_control = l_control.Parent)
			{
				UIFunctionFormView l_view = l_control as UIFunctionFormView;
				if (l_view != null)
				{
					return l_view.formGroupCode;
				}
			}
			return 0;
		}
		#endregion
	}
}
