using System;

namespace obmeno.veltevel.bss
{
	/// <summary>
	/// A message to the BSS gateway: an AMS message with the broker number it is sent for.
	/// </summary>
	[Serializable()]
	public class BSSMessage : obmeno.veltevel.ams.AMSMessage
	{
		public string broker;

		public BSSMessage()
			: base()
		{
		}

		public BSSMessage(string a_msg_id)
		{
			this.msg_id = a_msg_id;
		}

		public override byte[] toByteArray()
		{
			return DEFAULT_ENCODING.GetBytes(broker + "|" + getRawString());
		}
	}
}
