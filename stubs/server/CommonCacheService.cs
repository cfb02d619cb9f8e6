// Stand-in for the back end's cache of the data that all sites share: products (data/product.tsv)
// and their legs (data/product_legs.tsv). A remove broadcasts a cache refresh to the clients.
using System;
using System.Collections.Generic;
using System.Data;
using lib.info;
using lib.service;
using obmeno.cache;
using obmeno.streaming;

namespace obmeno.server
{
	public class CommonCacheService : ICommonCacheService
	{
		public DataTable findProductByCode(string a_exchange_code, string a_product_code)
		{
			return ServerData.select(ServerData.getTable("product"), new Dictionary<string, object> { { "exchange_code", a_exchange_code }, { "product_code", a_product_code } });
		}

		public DataTable getProductLegs(string a_product_id)
		{
			return ServerData.select(ServerData.getTable("product_legs"), new Dictionary<string, object> { { "product_id", a_product_id } });
		}

		public void removeProductCache(string a_product_id)
		{
			refresh("PRODUCT", a_product_id);
		}

		public void removeProductSPANInfoCache()
		{
			refresh("PRODUCT_SPAN", null);
		}

		public void removeSystemSiteCache()
		{
			refresh("SYSTEM_SITE", null);
		}

		private static void refresh(string a_cacheType, object a_data)
		{
			string l_site = SecurityService.currentSession == null ? null : SecurityService.currentSession.site_id;
			((IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(new CacheRefreshMessage(l_site, a_cacheType, a_data));
		}
	}
}
