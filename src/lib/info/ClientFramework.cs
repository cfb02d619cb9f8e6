using System;
using lib.util;

namespace lib.info
{
	/// <summary>
	/// The client's settings for its login: the language, and the second (security) password asked
	/// after the login: its length (setting SecondPasswordRequirement) and the characters it takes
	/// (setting SecondPasswordType: NUMBER, ALPHABET, or both, comma separated; ALL when not set).
	/// </summary>
	public class ClientFramework
	{
		private static ClientFramework s_instance = new ClientFramework();

		public static ClientFramework getInstance()
		{
			return s_instance;
		}

		public string Language
		{
			get { return ClientInfo.CurrentLanguage; }
		}

		public int SecondPasswordRequirement
		{
			get { return Library.toInt(ClientInfo.getSetting("SecondPasswordRequirement")); }
		}

		public string SecondPasswordType
		{
			get { return ClientInfo.getSetting("SecondPasswordType"); }
		}
	}
}
