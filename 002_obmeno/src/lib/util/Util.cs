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
	}
}
