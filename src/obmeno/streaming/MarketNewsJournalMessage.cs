using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The news items that the server broadcasts as they come in: rows of the market news journal.
	/// </summary>
	[Serializable]
	public class MarketNewsJournalMessage : StreamingMessage
	{
		public DataTable data;

		public MarketNewsJournalMessage()
		{
		}

		public MarketNewsJournalMessage(DataTable a_data)
		{
			data = a_data;
		}
	}
}
