namespace obmeno.info
{
	/// <summary>
	/// The status of a notification (e-mail, fax, SMS) in the notification log.
	/// </summary>
	public class NotificationStatus
	{
		/// <summary>Waiting to be sent.</summary>
		public static string Pending = "P";
		/// <summary>Sent.</summary>
		public static string Success = "S";
		/// <summary>Sending failed; error_msg tells why.</summary>
		public static string Fail = "F";
	}
}
