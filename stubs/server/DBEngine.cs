// Stand-in for the back end's database engine: named queries and statements over the tables in
// data/. data/queries.tsv maps a query name to its table (and, where given, the columns it returns
// in their order, "x as y" naming column x y, and, where given, a join "table on key: column, x as y" that adds
// columns of the row of another table with the same key, "on key=other_key" where the other table names it otherwise; several joins, ";" between); every parameter that names a column of the table is a condition,
// of equality, or of difference for the parameters named in the query's "other" column, or of the day for a date parameter its "dates" column names ("today=trade_time"); its "where" column, where given, is a condition over the parameters (@name). data/statements.tsv maps a statement name to its table, its action
// (insert, update, delete) and its key columns. data/control_sets.tsv maps a control key to its
// tables (comma list, the first is the master) and their key columns.
using System;
using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.security;
using lib.service;

namespace obmeno.server
{
	public class DBEngine : IDBEngine
	{
		public DateTime getSysDateTime()
		{
			return DateTime.Now;
		}

		public string newSeqGuid()
		{
			return Guid.NewGuid().ToString();
		}

		public DataTable retrieveTable(string a_queryName, ParameterRow a_conditions)
		{
			return retrieveTable(a_queryName, a_conditions, (SqlParameterRow)null);
		}

		public DataTable retrieveTable(string a_queryName, ParameterRow a_conditions, string a_sort, int a_maxRows)
		{
			DataTable l_all = retrieveTable(a_queryName, a_conditions);
			DataTable l_result = l_all.Clone();
			int l_count = 0;
			foreach (DataRowView l_row in new DataView(l_all, null, a_sort, DataViewRowState.CurrentRows))
			{
				if (a_maxRows > 0 && l_count++ >= a_maxRows)
				{
					break;
				}
				l_result.ImportRow(l_row.Row);
			}
			return l_result;
		}

		/// <summary>A statement given several rows of parameters runs once for each row.</summary>
		private static IEnumerable<SqlStatementTransactionObject> eachRun(IEnumerable<SqlStatementTransactionObject> a_statements)
		{
			foreach (SqlStatementTransactionObject l_statement in a_statements)
			{
				if (l_statement.parameterRows.Count == 0)
				{
					yield return l_statement;
				}
				foreach (ParameterRow l_parameters in l_statement.parameterRows)
				{
					yield return new SqlStatementTransactionObject(l_statement.statementName, l_parameters);
				}
			}
		}

		/// <summary>
		/// A WHERE piece as a DataTable expression: without a leading AND or WHERE, and without the table
		/// aliases of its columns (k.original_ae is original_ae) outside its quoted texts.
		/// </summary>
		private static string plainCondition(string a_condition, ParameterRow a_parameters)
		{
			string[] l_parts = System.Text.RegularExpressions.Regex.Replace(a_condition, @"^\s*(and|where)\s+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Split('\'');
			for (int l_i = 0; l_i < l_parts.Length; l_i += 2)
			{
				l_parts[l_i] = System.Text.RegularExpressions.Regex.Replace(l_parts[l_i], @"\b[A-Za-z_]\w*\.(?=[A-Za-z_])", "");
				// a bound parameter (@name) stands for its value, quoted
				l_parts[l_i] = System.Text.RegularExpressions.Regex.Replace(l_parts[l_i], @"@(\w+)", delegate (System.Text.RegularExpressions.Match a_match)
				{
					object l_value = a_parameters[a_match.Groups[1].Value];
					return l_value == null || l_value == DBNull.Value ? "NULL" : "'" + Convert.ToString(l_value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''") + "'";
				});
			}
			return string.Join("'", l_parts);
		}

		/// <summary>
		/// Adds to each row columns of the row of another table with the same key: a_join is
		/// "table on key: column, column as name, ...", or "table on key=other_key: ..." where the other
		/// table names the key otherwise.
		/// </summary>
		private static DataTable joinTable(DataTable a_rows, string a_join)
		{
			string[] l_parts = a_join.Split(':');
			string[] l_on = l_parts[0].Split(new string[] { " on " }, StringSplitOptions.None);
			string l_key = l_on[1].Split('=')[0].Trim();
			string l_otherKey = l_on[1].Substring(l_on[1].IndexOf('=') + 1).Trim();
			DataTable l_other = ServerData.getTable(l_on[0].Trim());
			foreach (string l_column in l_parts[1].Split(','))
			{
				string[] l_names = l_column.Trim().Split(new string[] { " as " }, StringSplitOptions.None);
				string l_name = l_names[l_names.Length - 1].Trim();
				if (!a_rows.Columns.Contains(l_name))
				{
					a_rows.Columns.Add(l_name, l_other.Columns[l_names[0].Trim()].DataType);
				}
				foreach (DataRow l_row in a_rows.Rows)
				{
					DataRow[] l_match = l_other.Select(l_otherKey + " = '" + Convert.ToString(l_row[l_key]).Replace("'", "''") + "'");
					l_row[l_name] = l_match.Length > 0 ? l_match[0][l_names[0].Trim()] : DBNull.Value;
				}
			}
			return a_rows;
		}

		public DataTable retrieveTable(string a_queryName, ParameterRow a_conditions, SqlParameterRow a_sqlParameters)
		{
			ParameterRow l_conditions = new ParameterRow();
			foreach (ParameterRow l_row in new ParameterRow[] { a_conditions, a_sqlParameters })
			{
				if (l_row != null)
				{
					foreach (string l_name in l_row.names)
					{
						l_conditions.addParameter(l_name, l_row[l_name]);
					}
				}
			}
			DataRow l_query = find("queries", "query_name", a_queryName);
			Dictionary<string, object> l_equal = toDictionary(l_conditions);
			// a parameter the query names under "other" picks the rows whose column differs from it (the other accounts)
			string[] l_others = Convert.ToString(l_query.Table.Columns.Contains("other") ? l_query["other"] : null).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			Array.ForEach(l_others, delegate (string a_name) { l_equal.Remove(a_name); });
			// a date parameter the query's "dates" names as "parameter=column" picks the rows of that day in the column
			foreach (string l_date in Convert.ToString(l_query.Table.Columns.Contains("dates") ? l_query["dates"] : null).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] l_names = l_date.Split('=');
				if (l_conditions[l_names[0]] is DateTime)
				{
					l_equal[l_names[1]] = ((DateTime)l_conditions[l_names[0]]).Date;
				}
			}
			DataTable l_table = ServerData.select(ServerData.getTable((string)l_query["table_name"]), l_equal);
			foreach (string l_other in l_others)
			{
				if (l_table.Columns.Contains(l_other) && l_conditions[l_other] != null)
				{
					l_table = new DataView(l_table, l_other + " <> '" + Convert.ToString(l_conditions[l_other]).Replace("'", "''") + "'", null, DataViewRowState.CurrentRows).ToTable();
				}
			}
			// a query's "where" is a condition over its parameters (@name)
			if (l_query.Table.Columns.Contains("where") && !string.IsNullOrEmpty(l_query["where"] as string))
			{
				l_table = new DataView(l_table, plainCondition((string)l_query["where"], l_conditions), null, DataViewRowState.CurrentRows).ToTable();
			}
			if (l_query.Table.Columns.Contains("join") && !string.IsNullOrEmpty(l_query["join"] as string))
			{
				foreach (string l_join in ((string)l_query["join"]).Split(';'))
				{
					l_table = joinTable(l_table, l_join);
				}
			}
			if (a_sqlParameters != null)
			{
				foreach (KeyValuePair<string, string> l_replace in a_sqlParameters.sqlReplaceParameters)
				{
					if (l_replace.Key.EndsWith("condition", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(l_replace.Value))
					{
						l_table = new DataView(l_table, plainCondition(l_replace.Value, l_conditions), null, DataViewRowState.CurrentRows).ToTable();
					}
					// a last_count keeps that many of the last rows (the newest of a table kept in the order of time)
					while (l_replace.Key == "last_count" && l_table.Rows.Count > Convert.ToInt32(l_replace.Value))
					{
						l_table.Rows.RemoveAt(0);
					}
				}
			}
			if (a_queryName == "ViewClientAccBalance.GetBalance")
			{
				ClientBalance.addFigures(l_table);
			}
			string l_columns = l_query["columns"] as string;
			if (!string.IsNullOrEmpty(l_columns))
			{
				l_table = selectColumns(l_table, l_columns.Split(','));
			}
			l_table.TableName = a_queryName.Substring(a_queryName.LastIndexOf('.') + 1);
			// the rows the query's own steps made or filled are read rows too (Unchanged)
			l_table.AcceptChanges();
			return l_table;
		}

		public void executeTransaction(Transaction a_transaction)
		{
			foreach (SqlStatementTransactionObject l_statement in eachRun(a_transaction.statements))
			{
				DataRow l_definition = find("statements", "statement_name", l_statement.statementName);
				DataTable l_table = ServerData.getTable((string)l_definition["table_name"]);
				Dictionary<string, object> l_values = toDictionary(l_statement.parameters);
				Dictionary<string, object> l_keys = new Dictionary<string, object>();
				foreach (string l_key in ((string)l_definition["key_columns"]).Split(','))
				{
					if (l_key.Trim().Length > 0)
					{
						l_keys[l_key.Trim()] = l_values.ContainsKey(l_key.Trim()) ? l_values[l_key.Trim()] : null;
					}
				}
				// a statement that passes old_X and new_X checks column X for the old value and sets it to the new one
				foreach (string l_name in new List<string>(l_values.Keys))
				{
					if (l_name.StartsWith("old_", StringComparison.OrdinalIgnoreCase) && l_table.Columns.Contains(l_name.Substring(4)))
					{
						l_keys[l_name.Substring(4)] = l_values[l_name];
					}
					else if (l_name.StartsWith("new_", StringComparison.OrdinalIgnoreCase) && l_table.Columns.Contains(l_name.Substring(4)))
					{
						l_values[l_name.Substring(4)] = l_values[l_name];
					}
				}
				lock (l_table)
				{
					switch ((string)l_definition["action"])
					{
						case "insert":
							DataRow l_row = l_table.NewRow();
							setValues(l_row, l_values);
							// a stock withdrawal request filed gets its number and time, as In Progress lists them
							if (l_statement.statementName == "ProductWithdraw.addCaccProductMove")
							{
								l_row["request_no"] = "W" + (l_table.Rows.Count + 1).ToString("0000");
								l_row["request_time"] = DateTime.Now;
							}
							l_table.Rows.Add(l_row);
							break;
						case "update":
							foreach (DataRow l_match in findRows(l_table, l_keys))
							{
								setValues(l_match, l_values);
							}
							break;
						case "delete":
							foreach (DataRow l_match in findRows(l_table, l_keys))
							{
								l_table.Rows.Remove(l_match);
							}
							break;
					}
				}
			}
		}

		public DataSet retrieveControlDataSet(string a_controlKey, ParameterRow a_conditions)
		{
			DataSet l_result = new DataSet(a_controlKey);
			foreach (string l_name in getControlTables(a_controlKey))
			{
				DataTable l_table = ServerData.select(ServerData.getTable(l_name), toDictionary(a_conditions));
				l_table.TableName = l_name;
				l_result.Tables.Add(l_table);
			}
			fillNames(a_controlKey, l_result);
			return l_result;
		}

		/// <summary>
		/// Fills the name columns that the set takes from another table ("names": table.column=source.column/key, ";" between),
		/// as a join would: a member row of an AE group shows the group's name to the AE and the AE's name to the group.
		/// </summary>
		private static void fillNames(string a_controlKey, DataSet a_result)
		{
			string l_names = Convert.ToString(find("control_sets", "control_key", a_controlKey)["names"]);
			foreach (string l_rule in l_names.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] l_parts = l_rule.Split('=', '/');
				string[] l_target = l_parts[0].Split('.');
				string[] l_source = l_parts[1].Split('.');
				DataTable l_table = a_result.Tables[l_target[0]];
				foreach (DataRow l_row in l_table.Rows)
				{
					foreach (DataRow l_from in ServerData.getTable(l_source[0]).Rows)
					{
						if (object.Equals(l_from[l_parts[2]], l_row[l_parts[2]]))
						{
							l_row[l_target[1]] = l_from[l_source[1]];
							break;
						}
					}
				}
				l_table.AcceptChanges();
			}
		}

		public DataSet initControlDataSet(string a_controlKey)
		{
			DataSet l_result = new DataSet(a_controlKey);
			foreach (string l_name in getControlTables(a_controlKey))
			{
				l_result.Tables.Add(ServerData.getTable(l_name).Clone());
			}
			return l_result;
		}

		/// <summary>Runs a_before, writes the added, changed and deleted rows of each table by its key columns, then runs a_after.</summary>
		public void saveControlDataSet(string a_controlKey, DataSet a_changes, Transaction a_before, Transaction a_after)
		{
			if (a_before != null)
			{
				executeTransaction(a_before);
			}
			string[] l_keys = ((string)find("control_sets", "control_key", a_controlKey)["key_columns"]).Split(',');
			foreach (DataTable l_changes in (a_changes ?? new DataSet()).Tables)
			{
				DataTable l_table = ServerData.getTable(l_changes.TableName);
				lock (l_table)
				{
					foreach (DataRow l_change in l_changes.Rows)
					{
						// a changed or deleted row is found by the key it had, so a changed key column (an AE's group) updates the row
						DataRowVersion l_version = l_change.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;
						Dictionary<string, object> l_key = new Dictionary<string, object>();
						foreach (string l_column in l_keys)
						{
							if (l_changes.Columns.Contains(l_column.Trim()))
							{
								l_key[l_column.Trim()] = l_change[l_column.Trim(), l_version];
							}
						}
						List<DataRow> l_rows = findRows(l_table, l_key);
						if (l_change.RowState == DataRowState.Deleted)
						{
							l_rows.ForEach(delegate (DataRow a_row) { l_table.Rows.Remove(a_row); });
							continue;
						}
						Dictionary<string, object> l_values = new Dictionary<string, object>();
						foreach (DataColumn l_column in l_changes.Columns)
						{
							l_values[l_column.ColumnName] = l_change[l_column];
						}
						if (l_rows.Count == 0)
						{
							DataRow l_row = l_table.NewRow();
							setValues(l_row, l_values);
							l_table.Rows.Add(l_row);
						}
						else
						{
							l_rows.ForEach(delegate (DataRow a_row) { setValues(a_row, l_values); });
						}
					}
				}
			}
			if (a_after != null)
			{
				executeTransaction(a_after);
			}
		}

		/// <summary>Fills in who, from where and when from the session, and inserts the entry with "AuditTrail.Insert".</summary>
		public void logSiteAuditTrail(Exception a_exception, AuditLogParameter a_param)
		{
			SecuritySession l_session = SecurityService.currentSession;
			a_param.sys_user = l_session != null ? l_session.user_code : a_param.sys_user;
			a_param.ip = l_session != null ? l_session.ip : a_param.ip;
			a_param.sys_updtime = DateTime.Now;
			SqlStatementTransactionObject l_statement = new SqlStatementTransactionObject("AuditTrail.Insert", null);
			l_statement.addParameter("sys_user", a_param.sys_user);
			l_statement.addParameter("sys_updtime", a_param.sys_updtime);
			l_statement.addParameter("ip", a_param.ip);
			l_statement.addParameter("func_code", a_param.func_code);
			l_statement.addParameter("action", a_param.action);
			l_statement.addParameter("control_key_value", a_param.control_key_value);
			l_statement.addParameter("remark", a_exception != null ? a_exception.Message : null);
			Transaction l_transaction = new Transaction();
			l_transaction.addSqlStatement(l_statement);
			executeTransaction(l_transaction);
		}

		/// <summary>The columns a_columns of a_table in their order; "x as y" gives column x named y.</summary>
		private static DataTable selectColumns(DataTable a_table, string[] a_columns)
		{
			DataTable l_result = new DataTable();
			foreach (string l_column in a_columns)
			{
				string[] l_parts = l_column.Trim().Split(new string[] { " as " }, StringSplitOptions.None);
				l_result.Columns.Add(l_parts[l_parts.Length - 1].Trim(), a_table.Columns[l_parts[0].Trim()].DataType);
			}
			foreach (DataRow l_row in a_table.Rows)
			{
				DataRow l_new = l_result.NewRow();
				for (int i = 0; i < a_columns.Length; i++)
				{
					l_new[i] = l_row[a_columns[i].Trim().Split(new string[] { " as " }, StringSplitOptions.None)[0].Trim()];
				}
				l_result.Rows.Add(l_new);
			}
			return l_result;
		}

		private static string[] getControlTables(string a_controlKey)
		{
			return ((string)find("control_sets", "control_key", a_controlKey)["table_names"]).Split(',');
		}

		private static List<DataRow> findRows(DataTable a_table, Dictionary<string, object> a_keys)
		{
			List<DataRow> l_rows = new List<DataRow>();
			foreach (DataRow l_row in a_table.Rows)
			{
				bool l_match = a_keys.Count > 0;
				foreach (KeyValuePair<string, object> l_key in a_keys)
				{
					l_match &= object.Equals(l_row[l_key.Key], ServerData.convert(l_key.Value, a_table.Columns[l_key.Key].DataType));
				}
				if (l_match)
				{
					l_rows.Add(l_row);
				}
			}
			return l_rows;
		}

		private static void setValues(DataRow a_row, Dictionary<string, object> a_values)
		{
			foreach (KeyValuePair<string, object> l_value in a_values)
			{
				if (a_row.Table.Columns.Contains(l_value.Key))
				{
					a_row[l_value.Key] = ServerData.convert(l_value.Value, a_row.Table.Columns[l_value.Key].DataType);
				}
			}
		}

		private static DataRow find(string a_table, string a_column, string a_name)
		{
			foreach (DataRow l_row in ServerData.getTable(a_table).Rows)
			{
				if ((string)l_row[a_column] == a_name)
				{
					return l_row;
				}
			}
			throw new ArgumentException("Unknown " + a_column + " " + a_name);
		}

		private static Dictionary<string, object> toDictionary(ParameterRow a_parameters)
		{
			Dictionary<string, object> l_result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			if (a_parameters != null)
			{
				foreach (string l_name in a_parameters.names)
				{
					l_result[l_name] = a_parameters[l_name];
				}
			}
			return l_result;
		}
	}
}
