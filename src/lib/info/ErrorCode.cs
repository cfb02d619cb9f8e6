using System;

namespace lib.info
{
	/// <summary>The error codes of the client; their texts, in the user's language, are messages of the same key.</summary>
	public class ErrorCode
	{
		public const string VALIDATION_PASSWORDTYPE_MISMATCH = "Err.PasswordTypeMismatch";

		public static string getLocaleErrorDesc(string a_code)
		{
			return ClientInfo.msg(a_code);
		}
	}
}
