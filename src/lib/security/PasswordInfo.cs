namespace lib.security
{
	/// <summary>
	/// The flags of a user's password that the security service keeps beside it.
	/// </summary>
	public class PasswordInfo
	{
		/// <summary>True once a password has been set (generated) for the login.</summary>
		public bool passwordSet;
		public bool forceChangePassword;
		public bool passwordNeverExpired;
	}
}
