using lib.info;

namespace lib.appevent
{
	/// <summary>
	/// The client's application-wide facts: the member code of the firm on the KRX exchange
	/// (setting KrxMemberCode).
	/// </summary>
	public class EventCenter
	{
		private static readonly EventCenter s_instance = new EventCenter();

		public static EventCenter Instance
		{
			get { return s_instance; }
		}

		public string getKrxMemberCode()
		{
			return ClientInfo.getSetting("KrxMemberCode");
		}
	}
}
