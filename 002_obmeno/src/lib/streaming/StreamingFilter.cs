using System;

namespace lib.streaming
{
	/// <summary>
	/// Chooses the streaming messages that a broadcast receiver hands on.
	/// </summary>
	[Serializable]
	public abstract class StreamingFilter
	{
		public StreamingFilter()
		{
		}

		public abstract bool filter(StreamingMessage a_message);
	}
}
