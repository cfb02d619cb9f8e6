using System.Data;

namespace obmeno.cache
{
	/// <summary>
	/// The server's cache of the data that all sites share (MTSServiceNames.CommonCacheService): products, their legs and SPAN info, system sites.
	/// </summary>
	public interface ICommonCacheService
	{
		DataTable findProductByCode(string a_exchange_code, string a_product_code);

		DataTable getProductLegs(string a_product_id);

		void removeProductCache(string a_product_id);

		void removeProductSPANInfoCache();

		void removeSystemSiteCache();
	}
}
