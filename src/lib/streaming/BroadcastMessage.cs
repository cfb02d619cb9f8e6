using System;

namespace lib.streaming
{
	/// <summary>
	/// A streaming message that names what happened (action, e.g. StreamingAction.ACTION_TRADED_ADD)
	/// and carries the rows it happened to (data, usually a DataTable).
	/// </summary>
	[Serializable]
	public class BroadcastMessage : StreamingMessage
	{
		public string action;
		public object data;

		public BroadcastMessage(string a_action, object a_data)
		{
			action = a_action;
			data = a_data;
		}
	}
}
