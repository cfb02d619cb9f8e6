using System;

namespace lib.util
{
	/// <summary>
	/// Value helpers of the views.
	/// </summary>
	public class Util
	{
		/// <summary>True for null, DBNull and an empty text.</summary>
		public static bool isEmpty(object a_value)
		{
			return Library.isEmpty(a_value);
		}

		/// <summary>Writes a debug line (Library.debugOut) when debugging is on.</summary>
		public static void debugOut(object a_msg, params object[] a_params)
		{
			Library.debugOut(typeof(Util), a_msg, a_params);
		}

		/// <summary>The current time in milliseconds since 1970-01-01 UTC.</summary>
		public static long currentTimestamp
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
		}

		/// <summary>The text a_key in the logged-on user's language; a_key itself when no message has it.</summary>
		public static string GetCultureString(string a_key)
		{
			return lib.client.LanguageClient.translation.getLabel(a_key, null);
		}

		/// <summary>Writes a debug line, as debugOut.</summary>
		public static void dbg(object a_msg)
		{
			debugOut(a_msg);
		}

		/// <summary>
		/// The KEY=value pairs of a comma separated line by key; a key named in a_types takes its value
		/// converted to that type, the others keep the text.
		/// </summary>
		public static System.Collections.Hashtable csvToHashtable(string a_line, System.Collections.IDictionary a_types)
		{
			System.Collections.Hashtable l_fields = new System.Collections.Hashtable();
			if (a_line == null)
			{
				return l_fields;
			}
			foreach (string l_pair in a_line.Split(','))
			{
				int l_pos = l_pair.IndexOf('=');
				if (l_pos <= 0)
				{
					continue;
				}
				string l_key = l_pair.Substring(0, l_pos).Trim();
				string l_value = l_pair.Substring(l_pos + 1).Trim();
				Type l_type = a_types == null ? null : a_types[l_key] as Type;
				l_fields[l_key] = (l_type == null || l_value.Length == 0) ? (object)l_value : Convert.ChangeType(l_value, l_type, System.Globalization.CultureInfo.InvariantCulture);
			}
			return l_fields;
		}
	}
}
