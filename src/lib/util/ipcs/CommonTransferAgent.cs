using System.Threading;

namespace lib.util.ipcs
{
	/// <summary>
	/// The agent through which client processes on this machine find each other: opening it takes the
	/// machine-wide name of the id, so a second client with the same id sees that it is not the first.
	/// </summary>
	public class CommonTransferAgent
	{
		private string m_id;
		private Mutex m_mutex;

		public CommonTransferAgent(string a_id)
		{
			m_id = a_id;
		}

		public bool isFirstInstance;

		public void open()
		{
			m_mutex = new Mutex(true, "obmeno.ipcs." + m_id, out isFirstInstance);
		}
	}
}
