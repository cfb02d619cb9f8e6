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

		#region shared data and texts
		private static readonly DataSet s_appDataSet = new DataSet("appDataSet");
		private static readonly DataSet s_codes = new DataSet("codes");
		private static readonly GlobalSettings s_settings = new GlobalSettings();

		/// <summary>The data set whose tables the screens of the session share.</summary>
		public DataSet appDataSet
		{
			get { return s_appDataSet; }
		}

		/// <summary>The code tables read for the reference boxes, kept for the session by lookup name.</summary>
		public DataSet dsCodesForLog
		{
			get { return s_codes; }
		}

		/// <summary>The prefix of the shared tables' names in appDataSet (setting RealmPrefix).</summary>
		public string RealmPrefix
		{
			get { return lib.info.ClientInfo.getSetting("RealmPrefix") ?? ""; }
		}

		/// <summary>The settings of the client by name.</summary>
		public GlobalSettings settings
		{
			get { return s_settings; }
		}

		/// <summary>The text of message a_key.</summary>
		public string getStringResource(string a_key)
		{
			return lib.info.ClientInfo.msg(a_key);
		}

		/// <summary>An amount as the screens show one of kind a_kind: thousands separated, two decimals.</summary>
		public string formatAmount(string a_kind, double a_amount)
		{
			return a_amount.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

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
