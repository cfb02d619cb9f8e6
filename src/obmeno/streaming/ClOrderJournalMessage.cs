using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The client orders (care orders, column cacc_order_id) that the server broadcasts after they changed.
	/// </summary>
	[Serializable]
	public class ClOrderJournalMessage : StreamingMessage
	{
		public DataTable data;

		public ClOrderJournalMessage()
		{
		}

		public ClOrderJournalMessage(DataTable a_data)
		{
			data = a_data;
		}
	}
}
