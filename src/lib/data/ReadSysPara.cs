using System.Data;

namespace lib.data
{
	/// <summary>Reads the system parameters: the columns of the system setting row.</summary>
	public class ReadSysPara
	{
		/// <summary>The parameter's value; null when the system setting has no such column.</summary>
		public static object GetSysPara(string a_name)
		{
			DataRow l_setting = obmeno.info.MTSClientInfo.systemSetting();
			return l_setting == null || !l_setting.Table.Columns.Contains(a_name) ? null : l_setting[a_name];
		}
	}
}
