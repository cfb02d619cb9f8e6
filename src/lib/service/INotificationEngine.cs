using lib.data;

namespace lib.service
{
	/// <summary>
	/// The notification engine of the server (MTSServiceNames.NotificationEngine): sends emails and SMS from templates.
	/// </summary>
	public interface INotificationEngine
	{
		void sendNotificationMessage(NotificationMessage a_message);
	}
}
