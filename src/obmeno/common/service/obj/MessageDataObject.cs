namespace obmeno.common.service.obj
{
	/// <summary>
	/// A message a confirmation answered: what it was about and the action taken.
	/// </summary>
	public class MessageDataObject
	{
		public object data;
		public string action;

		public MessageDataObject(object a_data, string a_action)
		{
			this.data = a_data;
			this.action = a_action;
		}
	}
}
