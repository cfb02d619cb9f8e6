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

		/// <summary>The same, sorted by a_sort when given and cut to the first a_maxRows rows (0: all).</summary>
		DataTable retrieveTable(string a_queryName, ParameterRow a_conditions, string a_sort, int a_maxRows = 0);

		/// <summary>The same, with the SQL place holders of the query replaced by the texts of a_sqlParameters.</summary>
		DataTable retrieveTable(string a_queryName, ParameterRow a_conditions, SqlParameterRow a_sqlParameters);

		void executeTransaction(Transaction a_transaction);

		string newSeqGuid();

		/// <summary>The data set of a maintenance screen's control key (e.g. "FIX_CLIENT") for the key conditions.</summary>
		DataSet retrieveControlDataSet(string a_controlKey, ParameterRow a_conditions);

		/// <summary>The empty data set (tables and columns) of a control key.</summary>
		DataSet initControlDataSet(string a_controlKey);

		/// <summary>Saves the changed rows of a control key's data set in one transaction, between the statements of a_before and a_after.</summary>
		void saveControlDataSet(string a_controlKey, DataSet a_changes, Transaction a_before, Transaction a_after);

		/// <summary>Records an audit trail entry of the site for the session's user; a_exception (or null) is the failure of the audited action.</summary>
		void logSiteAuditTrail(Exception a_exception, AuditLogParameter a_param);
	}
}
