using System;
using System.Data;

namespace obmeno.ui.margin
{
	/// <summary>
	/// The margin calculator as its order input, order import and detail pages call it back.
	/// </summary>
	public interface IViewMarginCalculator
	{
		/// <summary>
		/// Loads the outstanding orders and positions of the account and recalculates in the currency given.
		/// </summary>
		void importOrder(string a_client_acc_id, string a_ccy, decimal a_ccy_rate);

		void setCurrency(string a_ccy, decimal a_ccy_rate);

		/// <summary>
		/// Adds a what-if order of the product to the order page.
		/// </summary>
		void addOrder(DataRow a_product, string a_bs_flag, int a_qty);

		/// <summary>
		/// A page's rows were changed: recalculates the margin.
		/// </summary>
		void dataChanged();
	}
}
