using System;
using System.Collections.Specialized;
using System.Data;

using lib.streaming;
using lib.util;
using obmeno.order;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the orders of the client portfolio screens: orders of the accounts set (see JournalFilter)
	/// whose order_status is one of the statuses added.
	/// </summary>
	[Serializable]
	public class ClientPortfolioOrderFilter : JournalFilter
	{
		/// <summary>Orders synchronised from an external system are also streamed (feature ExternalSysDataSync).</summary>
		public bool externalSysDataSync;
		protected StringCollection status = new StringCollection();

		public ClientPortfolioOrderFilter(bool a_externalSysDataSync)
			: base()
		{
			externalSysDataSync = a_externalSysDataSync;
		}

		public void addStatus(string a_status)
		{
			if (!status.Contains(a_status))
			{
				status.Add(a_status);
			}
		}

		/// <summary>The accounts whose orders pass; a null id stands for no account.</summary>
		public void setManagedCacc(string[] a_cacc)
		{
			cacc = new StringCollection();
			foreach (string l_cacc in a_cacc)
			{
				cacc.Add(Library.toString(l_cacc));
			}
		}

		public virtual bool isJournalOrder(bool a_checkSetting, DataRow a_order)
		{
			if (!isJournalRow(a_checkSetting, a_order))
			{
				return false;
			}
			return status.Count == 0 || !a_order.Table.Columns.Contains("order_status") || status.Contains(Library.toString(a_order["order_status"]));
		}

		/// <summary>
		/// An order message passes when one of its orders is of the accounts set, whatever its status: a
		/// view whose order leaves its statuses (an outstanding order cancelled) hears of it.
		/// </summary>
		public override bool filter(StreamingMessage a_obj)
		{
			OrderJournalMessage l_message = a_obj as OrderJournalMessage;
			if (l_message == null || l_message.data == null)
			{
				return false;
			}
			foreach (DataRow l_order in l_message.data.orders.Rows)
			{
				if (isJournalRow(false, l_order))
				{
					return true;
				}
			}
			return false;
		}
	}
}
