using System;
using System.Data;

using obmeno.info;

namespace mts.service
{
	/// <summary>
	/// Base of the SPAN margin calculators: the reference data the calculation reads (margin
	/// scaling, product SPAN info, code tables, exchanges, product groups and legs, covered
	/// positions of an account), the system features and the time it takes as now come from the
	/// side it runs on, through these hooks.
	/// </summary>
	public abstract class GlobalSPANCalculator
	{
		protected abstract DataTable findMarginScaling(string a_scale_code);

		protected abstract DataTable findProductSPANInfo(string a_exchange, string a_product_code);

		protected abstract DataTable findCodeTable(string a_codetable_type);

		protected abstract DataTable findExchange(string a_exchange);

		protected abstract DataTable findProductGroup(string a_exchange, string a_product_group);

		protected abstract DataTable findProductLegs(string a_exchange, string a_product_code);

		protected abstract DataTable findCaccCovered(string a_client_acc_id);

		protected abstract MTSSystemFeature getSystemFeature();

		protected abstract DateTime getSysTime();

		/// <summary>
		/// The SPAN info of a product (exchange_code, category_code, newvalue: the margin figure per contract of
		/// its category), its first row; null for a product without one.
		/// </summary>
		public DataRow getProductSPANInfo(string a_exchange, string a_product_code)
		{
			DataTable l_info = findProductSPANInfo(a_exchange, a_product_code);
			return l_info == null || l_info.Rows.Count == 0 ? null : l_info.Rows[0];
		}
	}
}
