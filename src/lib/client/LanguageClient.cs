using System.Collections.Generic;
using lib.info;

namespace lib.client
{
	/// <summary>Labels in the logged-on user's language, from the messages the server sent at logon.</summary>
	public class LanguageClient
	{
		public static readonly LanguageClient translation = new LanguageClient();

		/// <summary>The label a_key, its {name} place holders filled from a_args; the key itself when no message has it.</summary>
		public string getLabel(string a_key, IDictionary<string, string> a_args)
		{
			string l_text = ClientInfo.findMessage(ClientInfo.CurrentLanguage, a_key);
			if (l_text == null)
			{
				l_text = a_key;
			}
			if (a_args != null)
			{
				foreach (KeyValuePair<string, string> l_arg in a_args)
				{
					l_text = l_text.Replace("{" + l_arg.Key + "}", l_arg.Value);
				}
			}
			return l_text;
		}
	}
}
