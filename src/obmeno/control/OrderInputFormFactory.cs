using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using obmeno.ui;

namespace obmeno.control
{
	/// <summary>
	/// Finds or opens the order input screen that price, portfolio and journal screens fill with an
	/// order (exchange, side, product, price, quantity).
	/// </summary>
	public class OrderInputFormFactory
	{
		/// <summary>
		/// The function whose screen is opened when no open order input screen takes the exchange.
		/// </summary>
		public const string ORDER_INPUT_FUNCTION = "MTS.OrderInput";

		public OrderInputFormFactory()
		{
		}

		#region methods
		public virtual ViewOrderInput showOrderInputForm(string a_exchange_code)
		{
			return showOrderInputForm(a_exchange_code, false, null);
		}

		/// <summary>
		/// Brings the order input screen activated last that supports the exchange to the front; with
		/// a_new_screen, or when there is none, opens a new one. a_bs is the side the caller is about to
		/// fill in.
		/// </summary>
		public virtual ViewOrderInput showOrderInputForm(string a_exchange_code, bool a_new_screen, string a_bs)
		{
			UIMainForm l_main = UIMainForm.activeMainForm;
			if (!a_new_screen)
			{
				ViewOrderInput l_last = null;
				foreach (ViewOrderInput l_view in l_main.findOpenedUIFunctionFormsView(typeof(ViewOrderInput)))
				{
					if (l_view.isExchangeSupported(a_exchange_code)
						&& (l_last == null || l_view.lastActivated > l_last.lastActivated))
					{
						l_last = l_view;
					}
				}
				if (l_last != null)
				{
					Form l_opened = l_last.FindForm();
					if (l_opened != null)
					{
						if (l_opened.WindowState == FormWindowState.Minimized)
						{
							l_opened.WindowState = FormWindowState.Normal;
						}
						l_opened.Activate();
					}
					return l_last;
				}
			}
			UIFunctionForm l_form = l_main.getFunctionForm(ORDER_INPUT_FUNCTION);
			l_main.showForm(l_form);
			return (ViewOrderInput)l_form.view;
		}
		#endregion
	}
}
