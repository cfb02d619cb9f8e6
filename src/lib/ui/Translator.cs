using lib.info;

namespace lib.ui
{
	/// <summary>
	/// Texts in the user's language, from the client's messages.
	/// </summary>
	public class Translator
	{
		private static Translator s_instance = new Translator();

		public static string translate(string a_key)
		{
			return ClientInfo.msg(a_key);
		}

		public static Translator getInstance()
		{
			return s_instance;
		}

		public string getString(string a_key)
		{
			return translate(a_key);
		}

		/// <summary>The text of a_key in the user's language (as getString).</summary>
		public string getTranslated(string a_key)
		{
			return translate(a_key);
		}
	}
}
