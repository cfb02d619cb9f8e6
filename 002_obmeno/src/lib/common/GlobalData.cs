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
	}
}
