using System;

namespace mts.client
{
	/// <summary>
	/// The messages the trade viewer shows.
	/// </summary>
	public class MTSMessage
	{
		public static readonly MTSMessage NO_DATA_TO_EXPORT = new MTSMessage("There is no data to export.");

		private string m_error;

		public MTSMessage(string a_error)
		{
			m_error = a_error;
		}

		public string error
		{
			get { return m_error; }
		}
	}
}
