using System;
using System.Collections.Generic;
using System.Text;
using obmeno.pricefeed.Pelvodex.packetDefinition;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A message of the kick-out link: a command ("LOGIN;session id", "REBUILD;sessions") and the user it is about, carried as a
	/// BinPacket of type KICK_OUT whose body is the command, a line feed and the user id (the project's own layout).
	/// </summary>
	public class KickOutMessage
	{
		public string command;
		public string userid;
		public List<KickOutItem> kick_out_items = new List<KickOutItem>();

		public KickOutMessage(string a_command)
			: this(a_command, null)
		{
		}

		public KickOutMessage(string a_command, string a_userid)
		{
			command = a_command;
			userid = a_userid;
		}

		/// <summary>The message of a KICK_OUT packet.</summary>
		public KickOutMessage(byte[] a_packet)
		{
			BinPacket l_packet = new BinPacket(a_packet);
			string l_body = Encoding.UTF8.GetString(l_packet.packet, BinPacket.HEADER_LENGTH, l_packet.packet.Length - BinPacket.HEADER_LENGTH);
			int l_lf = l_body.IndexOf('\n');
			command = l_lf < 0 ? l_body : l_body.Substring(0, l_lf);
			userid = l_lf < 0 ? null : l_body.Substring(l_lf + 1);
		}

		/// <summary>The session id of a LOGIN command (what follows the ';').</summary>
		public string client_sess_idno
		{
			get
			{
				int l_semi = command == null ? -1 : command.IndexOf(';');
				return l_semi < 0 ? command : command.Substring(l_semi + 1);
			}
		}

		public byte[] encode()
		{
			return new BinPacket(PacketDefinition.PKT_TYPE.KICK_OUT, Encoding.UTF8.GetBytes(command + "\n" + userid)).packet;
		}
	}
}
