namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// A logged-on user session the kick-out gateway watches (by session id and user id, on a server): whether it is being kicked out,
	/// the kick-out message it repeats and how many times, and the sequence numbers a kick-out datagram carries.
	/// </summary>
	public class KickOutItem
	{
		public string client_sess_idno { get; set; }
		public string userid { get; set; }
		public string serverName { get; set; }

		public bool isKickingOut { get; set; }
		public bool isKickTimeOut { get; set; }
		/// <summary>Whether the session acknowledged the link (kick-out messages are sent to it only then).</summary>
		public bool ack { get; set; } = true;
		public byte[] message { get; set; }
		/// <summary>Sends left of the current kick-out message.</summary>
		public int counter { get; set; }
		/// <summary>How many times a kick-out message is sent to a session on a second login, and on a broadcast kick-out. No file gives them: the project's own.</summary>
		public int repeatTimes { get; set; } = 3;
		public int kickoutTimes { get; set; } = 3;

		public long NextSeqNo { get; set; }
		public long TransPoolBaseSeqNo { get; set; }

		public KickOutItem()
		{
		}

		public KickOutItem(string a_clientSessIdno, string a_userid, string a_serverName)
		{
			client_sess_idno = a_clientSessIdno;
			userid = a_userid;
			serverName = a_serverName;
		}

		/// <summary>The session as the rebuild message lists it: session id and user id.</summary>
		public override string ToString()
		{
			return client_sess_idno + "_" + userid;
		}
	}
}
