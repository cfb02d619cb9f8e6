namespace lib.security
{
	/// <summary>
	/// Encrypts a user's password for the login, from the site and what the server sent before the login.
	/// </summary>
	public delegate string EncryptPasswordEncryptor(string a_site, SecurityServiceBeforeLoginInfo a_login_info, string a_user, string a_pwd);
}
