using System.Text;

namespace obmeno.info
{
	/// <summary>
	/// The id rules of the WELREVIA site: an account id is the client id with a sub-account suffix after '-'
	/// (12345678-01), and the IVRS login id is the digits of the account id.
	/// </summary>
	public class WELREVIAInfo
	{
		public static string toClientID(string a_clientAccId)
		{
			if (a_clientAccId == null)
			{
				return null;
			}
			int l_dash = a_clientAccId.IndexOf('-');
			return l_dash < 0 ? a_clientAccId : a_clientAccId.Substring(0, l_dash);
		}

		public static string toIVRSLoginID(string a_clientAccId)
		{
			StringBuilder l_id = new StringBuilder();
			foreach (char l_char in a_clientAccId)
			{
				if (l_char >= '0' && l_char <= '9')
				{
					l_id.Append(l_char);
				}
			}
			return l_id.ToString();
		}
	}
}
