// Stand-in for the mail server: an SMTP listener on this machine (the port of the setting SMTP,
// "127.0.0.1:port") that accepts every mail and keeps it, as sent, in memory (receivedMails).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using lib.info;

namespace obmeno.server
{
	public class MailServer
	{
		/// <summary>A mail kept: the envelope sender and recipients and the message as sent (headers and body).</summary>
		public class ReceivedMail
		{
			public string from;
			public List<string> to = new List<string>();
			public string data;
		}

		private static MailServer s_server;
		private static List<ReceivedMail> s_mails = new List<ReceivedMail>();
		private LoopbackListener m_listener;

		/// <summary>Starts the server once, on the port of the setting SMTP.</summary>
		public static void start()
		{
			lock (s_mails)
			{
				if (s_server == null)
				{
					string l_smtp = ClientInfo.getSetting("SMTP");
					s_server = new MailServer(Int32.Parse(l_smtp.Substring(l_smtp.LastIndexOf(':') + 1)));
				}
			}
		}

		public static ReceivedMail[] receivedMails
		{
			get { lock (s_mails) { return s_mails.ToArray(); } }
		}

		private MailServer(int a_port)
		{
			m_listener = new LoopbackListener(a_port, "MailServer", serve);
		}

		private void serve(TcpClient a_client)
		{
			using (a_client)
			using (NetworkStream l_stream = a_client.GetStream())
			{
				StreamReader l_reader = new StreamReader(l_stream, Encoding.ASCII);
				StreamWriter l_writer = new StreamWriter(l_stream, Encoding.ASCII);
				l_writer.NewLine = "\r\n";
				l_writer.AutoFlush = true;
				l_writer.WriteLine("220 localhost stand-in mail server");
				ReceivedMail l_mail = new ReceivedMail();
				string l_line;
				while ((l_line = l_reader.ReadLine()) != null)
				{
					string l_command = l_line.Length < 4 ? l_line.ToUpperInvariant() : l_line.Substring(0, 4).ToUpperInvariant();
					switch (l_command)
					{
						case "EHLO":
						case "HELO":
							l_writer.WriteLine("250 localhost");
							break;
						case "MAIL":
							l_mail = new ReceivedMail();
							l_mail.from = address(l_line);
							l_writer.WriteLine("250 OK");
							break;
						case "RCPT":
							l_mail.to.Add(address(l_line));
							l_writer.WriteLine("250 OK");
							break;
						case "DATA":
							l_writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
							StringBuilder l_data = new StringBuilder();
							while ((l_line = l_reader.ReadLine()) != null && l_line != ".")
							{
								l_data.AppendLine(l_line.StartsWith("..") ? l_line.Substring(1) : l_line);
							}
							l_mail.data = l_data.ToString();
							lock (s_mails)
							{
								s_mails.Add(l_mail);
							}
							l_writer.WriteLine("250 OK");
							break;
						case "QUIT":
							l_writer.WriteLine("221 Bye");
							return;
						default:
							l_writer.WriteLine("250 OK");
							break;
					}
				}
			}
		}

		private static string address(string a_line)
		{
			int l_start = a_line.IndexOf('<');
			int l_end = a_line.IndexOf('>');
			return l_start < 0 || l_end < l_start ? a_line.Substring(a_line.IndexOf(':') + 1).Trim() : a_line.Substring(l_start + 1, l_end - l_start - 1);
		}
	}
}
