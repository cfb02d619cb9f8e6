using lib.info;

namespace lib.ui
{
	/// <summary>
	/// Texts in the user's language, from the client's messages.
	/// </summary>
	public class Translator
	{
		public static string translate(string a_key)
		{
			return ClientInfo.msg(a_key);
		}
	}
}
