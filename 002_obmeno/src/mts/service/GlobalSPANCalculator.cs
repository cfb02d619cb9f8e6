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
	}
}
