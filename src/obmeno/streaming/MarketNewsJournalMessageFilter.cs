using System;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// Lets only market news through to the news journal.
	/// </summary>
	[Serializable]
	public class MarketNewsJournalMessageFilter : StreamingFilter
	{
		public MarketNewsJournalMessageFilter()
			: base()
		{
		}

		public override bool filter(StreamingMessage a_message)
		{
			return a_message is MarketNewsJournalMessage;
		}
	}
}
