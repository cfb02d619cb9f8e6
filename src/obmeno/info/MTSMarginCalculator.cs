using System;
using System.Collections;
using System.Data;
using lib.util;
using mts.service;
using obmeno.ui.margin;

namespace obmeno.info
{
	/// <summary>
	/// The margin of an account as the margin calculator projects it from its positions and its orders (outstanding
	/// and what-if). The SPAN calculator gives each product the margin figure per contract of its category; within a
	/// category long and short contracts offset, so a category needs its net contracts times the figure. Amounts are
	/// in the currency picked (a_ccy, a_ccy_rate to the base currency).
	/// </summary>
	public class MTSMarginCalculator
	{
		/// <summary>
		/// Fills the summary: Cash (the cash balances), ProfitLoss and the positions' nominal, market_value and
		/// unrealized_pl (at the prices of a_price_cache, keyed exchange:code), equity; margin_req, init_margin_req and
		/// span_init_margin (the positions alone); proj_margin (the positions with every order filled, netted per
		/// category); proj_init_margin (the initial margin while the orders are outstanding: each category at the worse
		/// of all its buys filled or all its sells filled); expected_init_margin (what the orders add to the initial
		/// margin of the positions); margin_excess and init_margin_excess (equity and base_limit over the projected
		/// margins). Rows deleted on the calculator's pages are skipped.
		/// </summary>
		public static void refreshSummary(string a_ccy, decimal a_ccy_rate, IDictionary a_price_cache, DataRow a_client_acc, DataTable a_cash_pos, DataTable a_orders, GlobalSPANCalculator a_span_calc, ref AccountSummary a_summary, ref DataTable a_positions)
		{
			decimal l_rate = a_ccy_rate == 0 ? 1 : a_ccy_rate;
			decimal l_cash = 0;
			decimal l_pl = 0;
			// per category (exchange:category): the net contracts held, the contracts bought and sold by the orders,
			// and the figure per contract in the currency picked
			Hashtable l_held = new Hashtable();
			Hashtable l_bought = new Hashtable();
			Hashtable l_sold = new Hashtable();
			Hashtable l_figure = new Hashtable();

			if (a_cash_pos != null)
			{
				foreach (DataRow l_row in a_cash_pos.Select())
				{
					l_cash += Library.toDecimal(l_row["cash_bal"]) * MTSClientInfo.getCcyRate(Library.toString(l_row["ccy"])) / l_rate;
				}
			}

			if (a_positions != null)
			{
				foreach (DataRow l_row in a_positions.Select())
				{
					string l_exchange = Library.toString(l_row["exchange_code"]);
					string l_code = Library.toString(l_row["product_code"]);
					DataRow l_product = MTSClientInfo.findProductByCode(l_exchange, l_code);
					decimal l_qty = Library.toDecimal(l_row["qty"]);
					object l_price = a_price_cache[l_exchange + ":" + MTSInfo.formatProductCode(l_exchange, l_code)];
					if (l_price != null && a_positions.Columns.Contains("nominal"))
					{
						l_row["nominal"] = l_price;
					}
					if (l_product != null && a_positions.Columns.Contains("nominal") && a_positions.Columns.Contains("avg_cost"))
					{
						decimal l_size = Library.toDecimal(l_product["contract_size"]) == 0 ? 1 : Library.toDecimal(l_product["contract_size"]);
						decimal l_value = l_qty * Library.toDecimal(l_row["nominal"]) * l_size;
						decimal l_profit = l_value - l_qty * Library.toDecimal(l_row["avg_cost"]) * l_size;
						if (a_positions.Columns.Contains("market_value"))
						{
							l_row["market_value"] = l_value;
						}
						if (a_positions.Columns.Contains("unrealized_pl"))
						{
							l_row["unrealized_pl"] = l_profit;
						}
						l_pl += l_profit * MTSClientInfo.getCcyRate(Library.toString(l_product["ccy"])) / l_rate;
					}
					string l_category = getCategory(a_span_calc, l_exchange, l_code, l_product, l_rate, l_figure);
					if (l_category != null)
					{
						add(l_held, l_category, l_qty);
					}
				}
			}

			if (a_orders != null)
			{
				foreach (DataRow l_row in a_orders.Select())
				{
					string l_exchange = Library.toString(l_row["exchange_code"]);
					string l_code = Library.toString(l_row["product_code"]);
					string l_category = getCategory(a_span_calc, l_exchange, l_code, MTSClientInfo.findProductByCode(l_exchange, l_code), l_rate, l_figure);
					decimal l_qty = Library.toDecimal(l_row["qty"]);
					if (l_category != null)
					{
						add(l_qty > 0 ? l_bought : l_sold, l_category, Math.Abs(l_qty));
					}
				}
			}

			decimal l_margin = 0;
			decimal l_proj_margin = 0;
			decimal l_proj_init_margin = 0;
			foreach (string l_category in l_figure.Keys)
			{
				decimal l_per_contract = (decimal)l_figure[l_category];
				decimal l_net = get(l_held, l_category);
				decimal l_buy = get(l_bought, l_category);
				decimal l_sell = get(l_sold, l_category);
				l_margin += Math.Abs(l_net) * l_per_contract;
				l_proj_margin += Math.Abs(l_net + l_buy - l_sell) * l_per_contract;
				l_proj_init_margin += Math.Max(Math.Abs(l_net + l_buy), Math.Abs(l_net - l_sell)) * l_per_contract;
			}

			a_summary.Cash = l_cash;
			a_summary.ProfitLoss = l_pl;
			a_summary.equity = l_cash + l_pl;
			a_summary.span_init_margin = l_margin;
			a_summary.margin_req = l_margin;
			a_summary.init_margin_req = l_margin;
			a_summary.proj_margin = l_proj_margin;
			a_summary.proj_init_margin = l_proj_init_margin;
			a_summary.expected_init_margin = l_proj_init_margin - l_margin;
			a_summary.margin_excess = a_summary.equity + a_summary.base_limit - l_proj_margin;
			a_summary.init_margin_excess = a_summary.equity + a_summary.base_limit - l_proj_init_margin;
		}

		/// <summary>
		/// The category (exchange:category_code) of a product with SPAN info, its figure per contract noted in
		/// a_figure in the currency picked; null for a product without one.
		/// </summary>
		private static string getCategory(GlobalSPANCalculator a_span_calc, string a_exchange, string a_code, DataRow a_product, decimal a_rate, Hashtable a_figure)
		{
			DataRow l_info = a_span_calc == null ? null : a_span_calc.getProductSPANInfo(a_exchange, a_code);
			if (l_info == null)
			{
				return null;
			}
			string l_category = Library.toString(l_info["exchange_code"]) + ":" + Library.toString(l_info["category_code"]);
			string l_ccy = a_product == null ? null : Library.toString(a_product["ccy"]);
			a_figure[l_category] = Library.toDecimal(l_info["newvalue"]) * MTSClientInfo.getCcyRate(l_ccy) / a_rate;
			return l_category;
		}

		private static void add(Hashtable a_sums, string a_key, decimal a_qty)
		{
			a_sums[a_key] = get(a_sums, a_key) + a_qty;
		}

		private static decimal get(Hashtable a_sums, string a_key)
		{
			return a_sums.ContainsKey(a_key) ? (decimal)a_sums[a_key] : 0;
		}
	}
}
