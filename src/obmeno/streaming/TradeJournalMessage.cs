using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The trades that the server broadcasts after an execution: rows of the trade journal.
	/// </summary>
	[Serializable]
	public class TradeJournalMessage : StreamingMessage
	{
		public DataTable data;

		public TradeJournalMessage()
		{
		}

		public TradeJournalMessage(DataTable a_data)
		{
			data = a_data;
		}
	}
}
