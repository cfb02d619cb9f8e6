using System;
using System.Data;
using lib.data;

namespace lib.service
{
	/// <summary>
	/// The database engine of the server: named queries, control data sets and transactions.
	/// </summary>
	public interface IDBEngine
	{
		DateTime getSysDateTime();

		/// <summary>Runs the named query (e.g. "ViewOrderJournal.GetOSOrder") with the conditions of the parameter row.</summary>
		DataTable retrieveTable(string a_queryName, ParameterRow a_conditions);

		void executeTransaction(Transaction a_transaction);

		string newSeqGuid();
	}
}
