using System.Collections;
using System.Data;

namespace obmeno.cache
{
	/// <summary>
	/// The server's cache of the site's master data (MTSServiceNames.CacheService): client accounts, AEs, account types, limits, users. A screen that changes master data removes the cached entry so that the server reads it again.
	/// </summary>
	public interface ICacheService
	{
		DataTable findClientAccById(string a_client_acc_id);

		DataTable getAccType(string a_acc_type);

		DataTable getCaccLimits(string a_client_acc_id);

		IDictionary getCaccRemarks(string a_client_acc_id);

		void removeClientAccCache(string a_client_acc_id);

		void removeAECache(string a_ae_code);

		void removeAccTypeCache(string a_acc_type);

		void removeDefaultLimitCache(string a_limit_type);

		void removeExchangeChannelInfoCache(string a_exchange_code, string a_input_channel);

		void removeProductInfoCache(string a_product_id);

		void removeSiteCache(string a_site_id);

		void removeUserCache(string a_user_code);

		void removeUserShortcutCache(string a_shortcut_type);

		void removeVelteVelBrokerQuoteColor();
	}
}
