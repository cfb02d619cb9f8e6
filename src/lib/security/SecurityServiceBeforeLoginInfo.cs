using System;

namespace lib.security
{
	/// <summary>
	/// What the server gives the station before a login: the challenge time that the password is
	/// encrypted against, and the station's remark (name=value pairs).
	/// </summary>
	[Serializable]
	public class SecurityServiceBeforeLoginInfo
	{
		public string createTime;
		public string stationRemark;
	}
}
