using System;
using System.ComponentModel;

namespace lib.streaming
{
	/// <summary>
	/// The sending end a screen holds for the broadcasts it passes to other screens; closing it takes it out
	/// of its container and releases it, after which it is closed for good.
	/// </summary>
	public class BroadcastSender : Component
	{
		private bool m_closed = false;

		public BroadcastSender()
		{
		}

		public BroadcastSender(IContainer a_container)
		{
			a_container.Add(this);
		}

		public bool isClosed()
		{
			return m_closed;
		}

		public void close()
		{
			if (!m_closed)
			{
				m_closed = true;
				this.Dispose();
			}
		}
	}
}
