
namespace obmeno.constant
{
	/// <summary>
	/// A UI event for a broadcast message a view's receiver got.
	/// </summary>
	public class UIbroadcastReceiverEvent : UIEvent
	{
		public UIbroadcastReceiverEvent(object a_source, string a_type, object a_message)
			: base(a_source, a_type)
		{
			this.message = a_message;
		}

		public object message { get; private set; }
	}
}
