namespace lib.ui.control
{
	/// <summary>
	/// Texts of the controls in the user's language.
	/// </summary>
	public class LocaleTool
	{
		/// <summary>The text of a message key (the key itself when it has none).</summary>
		public static string LoadString(string a_key)
		{
			return lib.info.ClientInfo.msg(a_key);
		}
	}
}
