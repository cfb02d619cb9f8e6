using System;
using System.Windows.Forms;
using lib.info;
using lib.streaming;

namespace obmeno.springer
{
	/// <summary>
	/// The client session as the order views read it: input settings (inst), client properties
	/// (prop) and the logon (logon.user).
	/// </summary>
	public class SpringerClient
	{
		private static readonly SpringerClient s_client = new SpringerClient();

		public static SpringerClient inst
		{
			get { return s_client; }
		}

		public static SpringerClient prop
		{
			get { return s_client; }
		}

		public static SpringerClient logon
		{
			get { return s_client; }
		}

		/// <summary>The logged-on user's profile.</summary>
		public UserProfile user
		{
			get { return UserProfile.getInstance(); }
		}

		/// <summary>How typed codes are cased: the INPUT_CHARACTER_CASING setting (Upper, Lower, Normal), Upper when none.</summary>
		public CharacterCasing inputCharacterCasing
		{
			get
			{
				string l_value = ClientInfo.getSetting("INPUT_CHARACTER_CASING");
				CharacterCasing l_casing;
				return Enum.TryParse(l_value, true, out l_casing) ? l_casing : CharacterCasing.Upper;
			}
		}

		/// <summary>The client property a_key as a boolean (true, Y or 1), a_default when it is not set.</summary>
		public bool getBoolean(string a_key, bool a_default)
		{
			string l_value = ClientInfo.getSetting(a_key);
			if (String.IsNullOrEmpty(l_value))
			{
				return a_default;
			}
			return l_value.Equals("true", StringComparison.OrdinalIgnoreCase) || l_value == "Y" || l_value == "1";
		}
	}
}
