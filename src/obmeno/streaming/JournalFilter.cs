using System;
using System.Collections.Specialized;
using System.Data;

using lib.streaming;
using lib.util;

namespace obmeno.streaming
{
	/// <summary>
	/// The common part of the order and trade journal filters: a row belongs to the journal when its
	/// account is one the user manages (by account or by AE; no lists means no limit) and, when the
	/// journal setting is checked, every non-empty setting column that the row also has matches the
	/// row's value (a setting value may list several values separated by commas).
	/// </summary>
	[Serializable]
	public abstract class JournalFilter : StreamingFilter
	{
		protected StringCollection ae = new StringCollection();
		protected StringCollection cacc = new StringCollection();
		// The setting's table, not its row: the filter is serialized to the server and a DataRow is not serializable.
		protected DataTable setting;

		public JournalFilter()
			: base()
		{
		}

		/// <summary>The AEs the user manages (column ae_code).</summary>
		public void setManagedAE(DataTable a_ae)
		{
			ae = toCollection(a_ae, "ae_code");
		}

		/// <summary>The client accounts the user manages (column client_acc_id).</summary>
		public void setManagedCacc(DataTable a_cacc)
		{
			cacc = toCollection(a_cacc, "client_acc_id");
		}

		/// <summary>The journal setting: the first row of its table "setting".</summary>
		public void setSetting(DataSet a_setting)
		{
			DataTable l_table = a_setting == null ? null : a_setting.Tables["setting"];
			setting = l_table == null || l_table.Rows.Count == 0 ? null : l_table.Copy();
		}

		public override bool filter(StreamingMessage a_obj)
		{
			return true;
		}

		protected bool isJournalRow(bool a_checkSetting, DataRow a_row)
		{
			if (a_row == null)
			{
				return false;
			}
			if (!isManaged(a_row))
			{
				return false;
			}
			return !a_checkSetting || matchSetting(a_row);
		}

		/// <summary>Whether one of the rows of a_data passes (the setting unchecked); false for no data.</summary>
		protected bool hasJournalRow(DataTable a_data)
		{
			if (a_data == null)
			{
				return false;
			}
			foreach (DataRow l_row in a_data.Rows)
			{
				if (isJournalRow(false, l_row))
				{
					return true;
				}
			}
			return false;
		}

		private bool isManaged(DataRow a_row)
		{
			if (ae.Count == 0 && cacc.Count == 0)
			{
				return true;
			}
			if (a_row.Table.Columns.Contains("client_acc_id") && cacc.Contains(Library.toString(a_row["client_acc_id"])))
			{
				return true;
			}
			return a_row.Table.Columns.Contains("ae_code") && ae.Contains(Library.toString(a_row["ae_code"]));
		}

		private bool matchSetting(DataRow a_row)
		{
			if (setting == null)
			{
				return true;
			}
			DataRow l_setting = setting.Rows[0];
			foreach (DataColumn l_column in setting.Columns)
			{
				if (l_column.DataType != typeof(string) || !a_row.Table.Columns.Contains(l_column.ColumnName))
				{
					continue;
				}
				string l_value = Library.toString(l_setting[l_column]).Trim();
				if (l_value.Length == 0)
				{
					continue;
				}
				string l_rowValue = Library.toString(a_row[l_column.ColumnName]).Trim();
				if (Array.IndexOf(l_value.Split(','), l_rowValue) < 0)
				{
					return false;
				}
			}
			return true;
		}

		private static StringCollection toCollection(DataTable a_table, string a_column)
		{
			StringCollection l_values = new StringCollection();
			if (a_table != null && a_table.Columns.Contains(a_column))
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					l_values.Add(Library.toString(l_row[a_column]));
				}
			}
			return l_values;
		}
	}
}
