using System;
using System.Collections.Generic;
using System.Text;

namespace obmeno.pricefeed
{
	/// <summary>
	/// Maps the numbers of PQField and PQFieldList to their names and back. A name is the lower-case
	/// words of the field's first name joined by "_" (LastQty: last_qty), except for the fields the
	/// quote tables name otherwise (the depth lists PD_bid/PD_ask, day_volume ...).
	/// </summary>
	public class PQMapping
	{
		private static readonly Dictionary<string, string> s_names = new Dictionary<string, string>
		{
			{ "NOMINAL", "nominal" }, { "BID", "bid" }, { "Ask", "ask" }, { "BidVol", "bid_vol" }, { "AskVol", "ask_vol" },
			{ "DAYVOLUME", "day_volume" }, { "DayTurnover", "day_turnover" }, { "DayHigh", "day_high" }, { "DayLow", "day_low" },
			{ "DayOpen", "day_open" }, { "PrevClose", "prev_close" }, { "Name", "name" }, { "EXCHANGE_CODE", "exchange_code" },
			{ "PQF_VOLUME", "volume" }
		};

		private static readonly Dictionary<string, string> s_listNames = new Dictionary<string, string>
		{
			{ "BID", "PD_bid" }, { "ASK", "PD_ask" }, { "OrderDepthBid", "OD_bid" }, { "OrderDepthAsk", "OD_ask" }, { "TradeTicker", "ticker" }
		};

		private static Dictionary<int, PQAttribute> s_byCode;
		private static Dictionary<string, PQAttribute> s_byName;

		private static void init()
		{
			if (s_byCode != null)
			{
				return;
			}
			Dictionary<int, PQAttribute> l_byCode = new Dictionary<int, PQAttribute>();
			Dictionary<string, PQAttribute> l_byName = new Dictionary<string, PQAttribute>();
			add(l_byCode, l_byName, typeof(PQField), s_names);
			add(l_byCode, l_byName, typeof(PQFieldList), s_listNames);
			s_byName = l_byName;
			s_byCode = l_byCode;
		}

		private static void add(Dictionary<int, PQAttribute> a_byCode, Dictionary<string, PQAttribute> a_byName, Type a_enum, Dictionary<string, string> a_names)
		{
			// The names come in declaration order, so the first name of each value is taken.
			foreach (System.Reflection.FieldInfo l_field in a_enum.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
			{
				int l_code = Convert.ToInt32(l_field.GetValue(null));
				if (a_byCode.ContainsKey(l_code))
				{
					continue;
				}
				string l_name;
				if (!a_names.TryGetValue(l_field.Name, out l_name))
				{
					l_name = toFieldName(l_field.Name);
				}
				PQAttribute l_attribute = new PQAttribute(l_code, l_name);
				a_byCode[l_code] = l_attribute;
				a_byName[l_name] = l_attribute;
			}
		}

		private static string toFieldName(string a_name)
		{
			StringBuilder l_result = new StringBuilder();
			for (int i = 0; i < a_name.Length; i++)
			{
				char l_char = a_name[i];
				if (char.IsUpper(l_char) && i > 0 && a_name[i - 1] != '_' && (char.IsLower(a_name[i - 1]) || (i + 1 < a_name.Length && char.IsLower(a_name[i + 1]))))
				{
					l_result.Append('_');
				}
				l_result.Append(char.ToLowerInvariant(l_char));
			}
			return l_result.ToString();
		}

		/// <summary>The attribute of a PQField or PQFieldList number; null for an unknown number.</summary>
		public static PQAttribute getAttribute(int a_code)
		{
			init();
			PQAttribute l_attribute;
			return s_byCode.TryGetValue(a_code, out l_attribute) ? l_attribute : null;
		}

		/// <summary>The attribute of a field name of the quote stream; null for an unknown name.</summary>
		public static PQAttribute getAttribute(string a_fieldName)
		{
			init();
			PQAttribute l_attribute;
			return s_byName.TryGetValue(a_fieldName, out l_attribute) ? l_attribute : null;
		}

		public static bool isList(int a_code)
		{
			return Enum.IsDefined(typeof(PQFieldList), a_code);
		}
	}
}
