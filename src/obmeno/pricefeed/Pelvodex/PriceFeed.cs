using System;
using lib.streaming;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The client's session with the Pelvodex feed: the text commands go out with the header
	/// "<sequence>|<command>[|<argument>...]" (setMsgHdr); the logon (with the user's token) binds the
	/// session to its connector, and the keep-alive goes to that connector.
	/// </summary>
	public class PriceFeed
	{
		private static PriceFeed s_instance = new PriceFeed();

		private int m_sequence = 0;
		private SocketConnector m_connector;
		/// <summary>The id of the last feed request, which later requests of the same registration name.</summary>
		public string lastRequestUUID = Guid.NewGuid().ToString("N");

		public static PriceFeed getInstance()
		{
			return s_instance;
		}

		/// <summary>The commands with the message header: the next sequence number and the commands, '|' between.</summary>
		public string setMsgHdr(params string[] a_commands)
		{
			lock (this)
			{
				m_sequence++;
				return m_sequence + "|" + String.Join("|", a_commands);
			}
		}

		/// <summary>Logs on with the user's token on a_connector, which the keep-alives then use.</summary>
		public void sendLogon(string a_token, SocketConnector a_connector)
		{
			m_connector = a_connector;
			send("LOGON", a_token);
		}

		public void sendKeepAlive()
		{
			send("KEEPALIVE");
		}

		private void send(params string[] a_commands)
		{
			SocketConnector l_connector = m_connector;
			if (l_connector == null || !l_connector.isConnected())
			{
				return;
			}
			HeaderMessage l_msg = new HeaderMessage(HeaderMessageType.TYPE_STRING);
			l_msg.body = setMsgHdr(a_commands);
			l_connector.sendMessage(l_msg);
		}
	}
}
