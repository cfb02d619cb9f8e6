using System;
using System.Data;

namespace lib.security
{
	/// <summary>
	/// The answer of a successful login: the session, the password state and the message texts.
	/// </summary>
	[Serializable]
	public class SecurityServiceLoginInfo
	{
		public SecuritySession session;
		public bool passwordExpired;
		public DataTable messages;
	}
}
