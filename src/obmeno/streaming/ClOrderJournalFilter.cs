using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the client orders (care orders) of the accounts and AEs the user manages (see JournalFilter).
	/// </summary>
	[Serializable]
	public class ClOrderJournalFilter : JournalFilter
	{
		public ClOrderJournalFilter()
			: base()
		{
		}

		public bool isJournalOrder(DataRow a_order)
		{
			return isJournalRow(true, a_order);
		}

		/// <summary>A client order message passes when one of its rows does.</summary>
		public override bool filter(StreamingMessage a_obj)
		{
			ClOrderJournalMessage l_message = a_obj as ClOrderJournalMessage;
			return l_message != null && hasJournalRow(l_message.data);
		}
	}
}
