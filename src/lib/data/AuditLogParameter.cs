using System;

namespace lib.data
{
	/// <summary>
	/// One audit trail entry: who did what, from where, when.
	/// </summary>
	[Serializable]
	public class AuditLogParameter
	{
		public string sys_user;
		public DateTime sys_updtime;
		public string ip;
		public string func_code;
		public string action;
		public string control_key_value;
	}
}
