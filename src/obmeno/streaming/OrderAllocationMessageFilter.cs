using System;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// Passes the order allocation messages.
	/// </summary>
	[Serializable]
	public class OrderAllocationMessageFilter : StreamingFilter
	{
		public OrderAllocationMessageFilter()
			: base()
		{
		}

		public override bool filter(StreamingMessage a_obj)
		{
			return a_obj is OrderAllocationMessage;
		}
	}
}
