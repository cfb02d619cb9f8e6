using System;
using System.Data;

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
			if (l_message == null || l_message.data == null)
			{
				return false;
			}
			foreach (DataRow l_row in l_message.data.Rows)
			{
				if (isJournalRow(false, l_row))
				{
					return true;
				}
			}
			return false;
		}
	}
}
