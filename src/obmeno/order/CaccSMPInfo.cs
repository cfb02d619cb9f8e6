/*
 * Serializable record that links a client account and exchange code to an SMP id, with an update
 * timestamp; each property only reads and writes its private backing field.
 */
using System;


namespace obmeno.order
{
	[Serializable]
	public class CaccSMPInfo
	{
		private string _client_acc_id;
		private string _exchange_code;
		private string _smp_id;
		private DateTime _SYS_UPDTIME;

		public string client_acc_id { get => _client_acc_id; set => _client_acc_id = value; }
		public string exchange_code { get => _exchange_code; set => _exchange_code = value; }
		public string smp_id { get => _smp_id; set => _smp_id = value; }
		public DateTime SYS_UPDTIME { get => _SYS_UPDTIME; set => _SYS_UPDTIME = value; }
	}

}
