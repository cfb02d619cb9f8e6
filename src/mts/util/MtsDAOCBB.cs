namespace mts.util
{
	/// <summary>
	/// The key fields of the code book rows (code, command and default format).
	/// </summary>
	public class MtsDAOCBB
	{
		public const string FIELD_CODE = "code";
		public const string FIELD_CMD = "cmd";
		public const string FIELD_DEFAULT_FORMAT = "default_format";
	}
}
