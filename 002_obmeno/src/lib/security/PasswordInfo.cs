using System;

namespace lib.security
{
	/// <summary>
	/// The state of a login's password under a policy (INTERNET, IVRS ...): whether one is set, and the
	/// rules that follow it.
	/// </summary>
	[Serializable]
	public class PasswordInfo
	{
		/// <summary>True once a password has been set (generated) for the login.</summary>
		public bool passwordSet;
		/// <summary>The user must change the password at the next login.</summary>
		public bool forceChangePassword;
		/// <summary>The password does not expire with the policy's age.</summary>
		public bool passwordNeverExpired;
	}
}
