using System;
using lib.info;
using lib.service;

namespace lib.ui.util
{
	/// <summary>
	/// The server's time, kept as the offset from the local clock read at synchronisation.
	/// </summary>
	public class ServerClock
	{
		private TimeSpan m_offset = TimeSpan.Zero;

		public void synchronize()
		{
			IDBEngine l_db = (IDBEngine)ObjectRepository.getServerService(ServiceNames.DB_ENGINE);
			m_offset = l_db.getSysDateTime() - DateTime.Now;
		}

		public DateTime getServerTime()
		{
			return DateTime.Now + m_offset;
		}

		public DateTime getServerDate()
		{
			return getServerTime().Date;
		}
	}
}
