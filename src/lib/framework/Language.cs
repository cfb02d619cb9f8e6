using System;

namespace lib.framework
{
	/// <summary>The language codes of the client (ClientInfo.CurrentLanguage).</summary>
	public class Language
	{
		public const string LANGUAGE_EN = "eng";
		public const string LANGUAGE_ZH_TW = "zh-TW";
		public const string LANGUAGE_ZH_CN = "zh-CN";
		public const string LANGUAGE_ZH_KM = "zh-KM";
	}
}
