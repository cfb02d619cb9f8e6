using System;

namespace obmeno.exception
{
	/// <summary>A feed message object could not take what it was given; the message says which check failed (SoulaceExceptionMessage).</summary>
	[Serializable]
	public class CspMessageException : Exception
	{
		public CspMessageException(string a_message)
			: base(a_message)
		{
		}
	}
}
