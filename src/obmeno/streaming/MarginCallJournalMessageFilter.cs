using System;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// Passes the margin call journal messages that carry an account the user manages.
	/// </summary>
	[Serializable]
	public class MarginCallJournalMessageFilter : JournalFilter
	{
		public MarginCallJournalMessageFilter()
			: base()
		{
		}

		public override bool filter(StreamingMessage a_obj)
		{
			MarginCallJournalMessage l_message = a_obj as MarginCallJournalMessage;
			return l_message != null && hasJournalRow(l_message.data);
		}
	}
}
