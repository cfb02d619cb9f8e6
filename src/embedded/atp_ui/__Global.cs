namespace embedded.atp_ui
{
	/// <summary>
	/// The descriptions that the screens give their grids and panels for accessibility clients.
	/// </summary>
	public static class __Global
	{
		public const string acc_desc__ClientPositionCall = "Calls of the client account";
		public const string acc_desc__ClientAccountPayee = "Payees of the client account";
		public const string acc_desc__ClientAccountAuthorizedPerson = "Authorized persons of the client account";
		public const string acc_desc__AuthorizedPerson = "Authorized persons";
		public const string acc_desc__InputPanel = "Input panel";
	}
}
