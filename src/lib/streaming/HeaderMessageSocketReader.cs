using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lib.streaming
{
	/// <summary>
	/// Reads the header protocol (HeaderMessage) off a SocketConnector: it takes the connector's bytes
	/// as they come, cuts them into messages at the header's body length and raises MessageReceived for
	/// each message of its subject (every subject when the subject is SUBJECT__ALL).
	/// </summary>
	public class HeaderMessageSocketReader : Component
	{
		public const int SUBJECT__ALL = 0;
		public const int SUBJECT__DATA = 1;

		public event HeaderMessageSocketReaderEventHandler MessageReceived;
		public event HeaderMessageSocketReaderEventHandler SocketDisconnected;

		private int m_subject;
		private RawMessageSocketReader m_rawReader = new RawMessageSocketReader();
		private List<byte> m_pending = new List<byte>();

		public HeaderMessageSocketReader()
		{
			m_rawReader.MessageReceived += new SocketReaderEventHandler(rawReader_MessageReceived);
			m_rawReader.SocketDisconnected += new SocketReaderEventHandler(rawReader_SocketDisconnected);
		}

		/// <summary>Reads the messages of a_subject that come on a_connector.</summary>
		public HeaderMessageSocketReader(SocketConnector a_connector, int a_subject) : this()
		{
			m_subject = a_subject;
			a_connector.socketReader = m_rawReader;
		}

		private void rawReader_MessageReceived(object sender, SocketReaderEventArgs e)
		{
			List<HeaderMessageSocketReaderEventArgs> l_messages = new List<HeaderMessageSocketReaderEventArgs>();
			lock (m_pending)
			{
				m_pending.AddRange(e.message);
				while (m_pending.Count >= HeaderMessage.HEADER_LENGTH)
				{
					byte[] l_header = m_pending.GetRange(0, HeaderMessage.HEADER_LENGTH).ToArray();
					int l_length = BitConverter.ToInt32(l_header, 5);
					if (m_pending.Count < HeaderMessage.HEADER_LENGTH + l_length)
					{
						break;
					}
					byte[] l_content = m_pending.GetRange(HeaderMessage.HEADER_LENGTH, l_length).ToArray();
					m_pending.RemoveRange(0, HeaderMessage.HEADER_LENGTH + l_length);
					int l_subject = BitConverter.ToInt32(l_header, 1);
					if (m_subject == SUBJECT__ALL || l_subject == m_subject)
					{
						l_messages.Add(new HeaderMessageSocketReaderEventArgs(l_subject, (HeaderMessageType)l_header[0], l_content));
					}
				}
			}
			foreach (HeaderMessageSocketReaderEventArgs l_message in l_messages)
			{
				if (MessageReceived != null)
				{
					MessageReceived(this, l_message);
				}
			}
		}

		private void rawReader_SocketDisconnected(object sender, SocketReaderEventArgs e)
		{
			lock (m_pending)
			{
				m_pending.Clear();
			}
			if (SocketDisconnected != null)
			{
				SocketDisconnected(this, new HeaderMessageSocketReaderEventArgs(m_subject, HeaderMessageType.TYPE_STRING, null));
			}
		}

		/// <summary>Stops reading: takes no more bytes from the connector and drops what is pending.</summary>
		public void close()
		{
			m_rawReader.MessageReceived -= new SocketReaderEventHandler(rawReader_MessageReceived);
			m_rawReader.SocketDisconnected -= new SocketReaderEventHandler(rawReader_SocketDisconnected);
			lock (m_pending)
			{
				m_pending.Clear();
			}
		}
	}
}
