using System;

namespace lib.streaming
{
	/// <summary>
	/// A message that the server broadcasts on the streaming socket; subclasses carry the data.
	/// </summary>
	[Serializable]
	public class StreamingMessage
	{
		private ModuleId m_senderModuleId = new ModuleId(null);

		public StreamingMessage()
		{
		}

		public ModuleId getSenderModuleId()
		{
			return m_senderModuleId;
		}

		public void setSenderModuleId(string a_id)
		{
			m_senderModuleId = new ModuleId(a_id);
		}
	}
}
