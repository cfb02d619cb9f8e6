using lib.info;

namespace obmeno.constant
{
	/// <summary>
	/// The language the client shows its texts in (the logged-on user's).
	/// </summary>
	public class LanguageManager
	{
		public const string LANGUAGE_THAI = "th";

		private static readonly LanguageManager s_instance = new LanguageManager();

		public static LanguageManager getInstance()
		{
			return s_instance;
		}

		/// <summary>The current language's code.</summary>
		public static string language
		{
			get { return ClientInfo.CurrentLanguage; }
		}

		public string currentLanguage
		{
			get { return ClientInfo.CurrentLanguage; }
		}
	}
}
