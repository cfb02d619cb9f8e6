using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>A feed packet or message could not be read or written; the message says why.</summary>
	[Serializable]
	public class MessageException : Exception
	{
		public MessageException(string a_message)
			: base(a_message)
		{
		}
	}
}
