using lib.info;

namespace lib.ui.control
{
	/// <summary>
	/// The captions of a view: the text of a message key in the user's language.
	/// </summary>
	public class CaptionMGR
	{
		/// <summary>The message of a_key in the current language; the key itself when it has none.</summary>
		public string GetMessageText(string a_key)
		{
			return ClientInfo.msg(a_key);
		}
	}
}
