// Stand-in for the back end's cache of the site's master data: reads go to the tables in data/
// (client_acc, acc_type, cacc_limits, cacc_remarks); a remove drops the cached copy of the entry,
// which the next read builds again from the table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using obmeno.cache;

namespace obmeno.server
{
	public class CacheService : ICacheService
	{
		private Dictionary<string, DataTable> m_cache = new Dictionary<string, DataTable>();

		private DataTable cached(string a_table, string a_column, string a_value)
		{
			string l_key = a_table + "/" + a_value;
			lock (m_cache)
			{
				DataTable l_result;
				if (!m_cache.TryGetValue(l_key, out l_result))
				{
					l_result = ServerData.select(ServerData.getTable(a_table), new Dictionary<string, object> { { a_column, a_value } });
					m_cache[l_key] = l_result;
				}
				return l_result.Copy();
			}
		}

		private void remove(string a_table, string a_value)
		{
			lock (m_cache)
			{
				m_cache.Remove(a_table + "/" + a_value);
			}
		}

		public DataTable findClientAccById(string a_client_acc_id)
		{
			return cached("client_acc", "client_acc_id", a_client_acc_id);
		}

		public DataTable getAccType(string a_acc_type)
		{
			return cached("acc_type", "acc_type", a_acc_type);
		}

		public DataTable getCaccLimits(string a_client_acc_id)
		{
			return cached("cacc_limits", "client_acc_id", a_client_acc_id);
		}

		public IDictionary getCaccRemarks(string a_client_acc_id)
		{
			Hashtable l_remarks = new Hashtable();
			foreach (DataRow l_row in cached("cacc_remarks", "client_acc_id", a_client_acc_id).Rows)
			{
				l_remarks[l_row["remark_code"]] = l_row["remark_value"];
			}
			return l_remarks;
		}

		public void removeClientAccCache(string a_client_acc_id)
		{
			remove("client_acc", a_client_acc_id);
			remove("cacc_limits", a_client_acc_id);
			remove("cacc_remarks", a_client_acc_id);
		}

		public void removeAECache(string a_ae_code)
		{
			remove("ae", a_ae_code);
		}

		public void removeAccTypeCache(string a_acc_type)
		{
			remove("acc_type", a_acc_type);
		}

		public void removeDefaultLimitCache(string a_limit_type)
		{
			removeAll("cacc_limits");
		}

		public void removeExchangeChannelInfoCache(string a_exchange_code, string a_input_channel)
		{
			remove("exchanges", a_exchange_code);
		}

		public void removeProductInfoCache(string a_product_id)
		{
			remove("product", a_product_id);
		}

		public void removeSiteCache(string a_site_id)
		{
			lock (m_cache)
			{
				m_cache.Clear();
			}
		}

		public void removeUserCache(string a_user_code)
		{
			remove("users", a_user_code);
		}

		public void removeUserShortcutCache(string a_shortcut_type)
		{
			remove("shortcuts", a_shortcut_type);
		}

		public void removeVelteVelBrokerQuoteColor()
		{
			removeAll("broker_quote_colors");
		}

		private void removeAll(string a_table)
		{
			lock (m_cache)
			{
				foreach (string l_key in new List<string>(m_cache.Keys))
				{
					if (l_key.StartsWith(a_table + "/"))
					{
						m_cache.Remove(l_key);
					}
				}
			}
		}
	}
}
