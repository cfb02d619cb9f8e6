using lib.info;

namespace obmeno.lang
{
	/// <summary>
	/// The error messages of the order screens, by their code, in the logged-on user's language
	/// (the message table, ClientInfo.msg).
	/// </summary>
	public class ErrorMessageMTS
	{
		/// <summary>A shortcut key setting that names no key; {0} is the setting.</summary>
		public static string ERR034
		{
			get { return ClientInfo.msg("ERR034"); }
		}
	}
}
