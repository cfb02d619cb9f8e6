namespace obmeno
{
	/// <summary>
	/// Constants of the client. It takes in the run control's constants (lib.runctrl.Constant: ipoALM ...),
	/// which code in the obmeno namespaces reaches as Constant.
	/// </summary>
	public class Constant : lib.runctrl.Constant
	{
		/// <summary>The yes and no of the flag columns (enabled_filter ...).</summary>
		public const string FLAG_YES = "Y";
		public const string FLAG_NO = "N";
	}
}
