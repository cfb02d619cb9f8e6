using System.Collections;
using System.Data;
using lib.security;

namespace lib.service
{
	/// <summary>
	/// The security service of the server: login, sessions, passwords and the user's functions.
	/// </summary>
	public interface ISecurityService
	{
		SecurityServiceBeforeLoginInfo getBeforeLoginInfo(string a_site, string a_station);

		/// <summary>Logs in with the password encrypted against the before-login info; refuses a wrong user or password.</summary>
		SecurityServiceLoginInfo login(string a_site, string a_station, string a_language, string a_user, string a_encryptedPassword);

		void logout(string a_site, string a_sessionId);

		SecuritySession getLoginSession(string a_site, string a_sessionId);

		/// <summary>The functions of the logged-on user (function_code, caption, group_code, class_name, access_action).</summary>
		DataTable getUserFunctions();

		IDictionary getUserRemarks();

		DataTable getPasswordPolicy(string a_policy);

		void checkUserPassword(string a_policy, string a_user, string a_password);

		/// <summary>How the user stands with the logins of the policy (logged on since, locked ...), in a_language; empty if never logged on.</summary>
		string getLoginStatus(string a_language, string a_policy, string a_user);

		/// <summary>Gives the user a new password of the policy and returns it.</summary>
		string generatePassword(string a_policy, string a_user);

		void setPasswordInfo(string a_policy, string a_user, PasswordInfo a_info);

		/// <summary>Sets the password of a login (a user, or a client account's INTERNET / IVRS login) under the policy.</summary>
		void setPassword(string a_policy, string a_user, string a_password);

		/// <summary>The flags of the login's password, and whether one is set.</summary>
		PasswordInfo getPasswordInfo(string a_policy, string a_user);
	}
}
