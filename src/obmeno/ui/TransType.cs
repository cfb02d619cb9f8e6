using System;

namespace obmeno.ui
{
	/// <summary>Names the cash movement types (tran_type codes): by Convert when a screen sets one, else by their messages.</summary>
	public class TransType
	{
		public Converter<string, string> Convert;

		public string getText(string a_code)
		{
			return Convert != null ? Convert(a_code) : lib.info.ClientInfo.msg(a_code);
		}
	}
}
