using System;
using System.Data;

using lib.util;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the orders of one client order group under the pooled allocation account: the orders of
	/// the account whose reference1 is the group (no group: every group).
	/// </summary>
	[Serializable]
	public class ClientOrderGroupOrderFilter : ClientPortfolioOrderFilter
	{
		private string clientGroup;

		public ClientOrderGroupOrderFilter(bool a_externalSysDataSync)
			: base(a_externalSysDataSync)
		{
		}

		public void setManagedCacc(string a_cacc)
		{
			setManagedCacc(new string[] { a_cacc });
		}

		public void setManagedClientGroup(string a_client_group_code)
		{
			clientGroup = a_client_group_code;
		}

		public override bool isJournalOrder(bool a_checkSetting, DataRow a_order)
		{
			if (!base.isJournalOrder(a_checkSetting, a_order))
			{
				return false;
			}
			return Library.isEmpty(clientGroup) || (a_order.Table.Columns.Contains("reference1") && Library.toString(a_order["reference1"]) == clientGroup);
		}
	}
}
