using System.Data;
using lib.util;
using obmeno.info;

namespace lib.common
{
	/// <summary>
	/// The system's modes that the screens ask for, from the system setting (a Y/N column each).
	/// </summary>
	public class GlobalData
	{
		/// <summary>Whether the system runs in CT mode (system setting method_ct).</summary>
		public bool method_CT
		{
			get { return isSet("method_ct"); }
		}

		/// <summary>Whether the system has its gate to the clearing system (system setting gate_to_clearing).</summary>
		public bool garteToClearing()
		{
			return isSet("gate_to_clearing");
		}

		private static bool isSet(string a_column)
		{
			DataRow l_setting = MTSClientInfo.systemSetting();
			return l_setting != null && l_setting.Table.Columns.Contains(a_column) && Library.toString(l_setting[a_column]) == "Y";
		}

		#region charges
		private static System.Collections.Hashtable s_hashFormula;
		private static System.Collections.Hashtable s_hashFeeMap;

		/// <summary>The charge formulas by formula_id (query GlobalData.ChargeFormulas), read once.</summary>
		public System.Collections.Hashtable hashFormula
		{
			get
			{
				if (s_hashFormula == null)
				{
					s_hashFormula = toHashtable("GlobalData.ChargeFormulas", "formula_id");
				}
				return s_hashFormula;
			}
		}

		/// <summary>The charge types whose fee keeps the formula already set for it (query GlobalData.ChargeFeeMap), by trantype.</summary>
		public System.Collections.Hashtable hashFeeMap
		{
			get
			{
				if (s_hashFeeMap == null)
				{
					s_hashFeeMap = toHashtable("GlobalData.ChargeFeeMap", "trantype");
				}
				return s_hashFeeMap;
			}
		}

		private static System.Collections.Hashtable toHashtable(string a_query, string a_key)
		{
			System.Collections.Hashtable l_result = new System.Collections.Hashtable();
			foreach (DataRow l_row in lib.info.ClientInfo.CurrentDBEngine.retrieveTable(a_query, new lib.data.ParameterRow()).Rows)
			{
				l_result[Library.toString(l_row[a_key])] = l_row;
			}
			return l_result;
		}
		#endregion
	}
}
