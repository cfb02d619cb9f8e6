namespace lib.security
{
	/// <summary>
	/// The flags of a user's password that the security service keeps beside it.
	/// </summary>
	public class PasswordInfo
	{
		public bool forceChangePassword;
		public bool passwordNeverExpired;
	}
}
