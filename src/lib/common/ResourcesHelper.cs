using lib.info;

namespace lib.common
{
	/// <summary>
	/// The common texts of the screens' messages: message keys of the message table (ClientInfo.msg).
	/// </summary>
	public static class ResourcesHelper
	{
		public const string COMMON_OK_MESSAGE = "Common.OKMessage";
		public const string COMMON_SAVE_CHANGES = "Common.SaveChanges";
		public const string COMMON_DATAROW_UNDEFINED = "Common.DataRowUndefined";

		/// <summary>The text of message a_key.</summary>
		public static string getCommonStringResource(string a_key)
		{
			return ClientInfo.msg(a_key);
		}

		/// <summary>The text of message a_key, or of a_fallbackKey when the message table has no a_key.</summary>
		public static string getCommonStringResource(string a_key, string a_fallbackKey)
		{
			return ClientInfo.findMessage(ClientInfo.CurrentLanguage, a_key) != null ? ClientInfo.msg(a_key) : ClientInfo.msg(a_fallbackKey);
		}
	}
}
