using System;
using lib.info;

namespace lib.ui.cfg
{
	/// <summary>Reads the program's settings (obmeno.exe.config appSettings) as typed values.</summary>
	public class ConfUtil
	{
		/// <summary>The setting a_key converted to T; a_default when it is not set.</summary>
		public T getAppSetting<T>(string a_key, T a_default)
		{
			string l_value = ClientInfo.getSetting(a_key);
			if (l_value == null)
			{
				return a_default;
			}
			return (T) Convert.ChangeType(l_value, typeof(T));
		}
	}
}
