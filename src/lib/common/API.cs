using System;
using System.Data;
using System.Text.RegularExpressions;

namespace lib.common
{
	/// <summary>
	/// The framework's call codes and helpers of the maintenance screens: the return code of an
	/// action (OK), the apply modes of a grid's linker (AC_COMMIT, AC_RETURN), the system date and
	/// time as the stored fields take them, and the filling of messages and rows.
	/// </summary>
	public class API
	{
		#region codes
		/// <summary>The return code of an action that went through.</summary>
		public const int OK = 0;
		/// <summary>The return code of an action the user or a check stopped.</summary>
		public const int CANCEL = -1;
		/// <summary>Apply mode: the pending row edits are committed to their rows.</summary>
		public const int AC_COMMIT = 1;
		/// <summary>Apply mode: the call returns at once, without a refresh of the grid.</summary>
		public const int AC_RETURN = 2;
		/// <summary>Replace mode: the field must hold a value for the replace to count.</summary>
		public const int replace_obligate = 1;
		#endregion

		#region date and time
		/// <summary>Today as yyyyMMdd.</summary>
		public static string systemDate
		{
			get { return DateTime.Now.ToString("yyyyMMdd"); }
		}

		/// <summary>The time now as HHmmss.</summary>
		public static string systemTime
		{
			get { return DateTime.Now.ToString("HHmmss"); }
		}
		#endregion

		#region rows and messages
		/// <summary>
		/// Sets columns of a_row from "column=value" pairs; a pair whose column the row lacks is passed over.
		/// </summary>
		public static void setDataRowValues(DataRow a_row, params string[] a_pairs)
		{
			foreach (string l_pair in a_pairs)
			{
				int l_at = l_pair.IndexOf('=');
				string l_column = l_at < 0 ? l_pair : l_pair.Substring(0, l_at);
				if (a_row.Table.Columns.Contains(l_column))
				{
					a_row[l_column] = l_at < 0 ? "" : l_pair.Substring(l_at + 1);
				}
			}
		}

		/// <summary>
		/// The message a_text with its place holders filled in order: {0}, {1} ... or %1, %2 ...;
		/// a message without place holders gets the values appended.
		/// </summary>
		public static string smartReplace(string a_text, params object[] a_values)
		{
			string l_text = a_text ?? "";
			bool l_placed = false;
			for (int l_i = 0; l_i < a_values.Length; l_i++)
			{
				string l_value = Convert.ToString(a_values[l_i]);
				foreach (string l_holder in new string[] { "{" + l_i + "}", "%" + (l_i + 1) })
				{
					if (l_text.Contains(l_holder))
					{
						l_text = l_text.Replace(l_holder, l_value);
						l_placed = true;
					}
				}
			}
			if (!l_placed && a_values.Length > 0)
			{
				l_text = Regex.Replace(l_text, "\\s*$", "") + " " + string.Join(" ", Array.ConvertAll(a_values, Convert.ToString));
			}
			return l_text;
		}
		#endregion
	}
}
