using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The accounts whose margin call changed: data holds their rows as the margin call journal shows them
	/// (client_acc_id first); isDelete tells that the account is no longer under margin call.
	/// </summary>
	[Serializable]
	public class MarginCallJournalMessage : StreamingMessage
	{
		private DataTable m_data;
		private bool m_isDelete;

		public MarginCallJournalMessage(DataTable a_data, bool a_isDelete)
			: base()
		{
			m_data = a_data;
			m_isDelete = a_isDelete;
		}

		public DataTable data
		{
			get { return m_data; }
		}

		public bool isDelete
		{
			get { return m_isDelete; }
		}
	}
}
