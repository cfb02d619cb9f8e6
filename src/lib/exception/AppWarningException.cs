using System;
using System.Runtime.Serialization;

namespace lib.exception
{
	/// <summary>
	/// An application error that the user may accept and go on (a warning), told like AppException.
	/// </summary>
	[Serializable]
	public class AppWarningException : AppException
	{
		public AppWarningException(string a_reskey) : base(a_reskey)
		{
		}

		public AppWarningException(string a_reskey, params string[] a_values) : base(a_reskey, a_values)
		{
		}

		protected AppWarningException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
