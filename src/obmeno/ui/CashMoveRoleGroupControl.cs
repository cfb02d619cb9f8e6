namespace obmeno.ui
{
	/// <summary>
	/// The roles of the cash movement desk; keeps the role the desk currently acts in.
	/// </summary>
	public class CashMoveRoleGroupControl : IRoleChangeListener
	{
		public const string AROLE_BROKER = "BROKER";
		public const string AROLE_CONFIRMATOR = "CONFIRMATOR";
		public const string AROLE_OPERATIONS = "OPERATIONS";
		public const string AROLE_BROKER_ASSISTANCE = "BROKER_ASSISTANCE";

		private string m_role;

		public string getRole()
		{
			return m_role;
		}

		public void roleChanged(string a_role)
		{
			m_role = a_role;
		}
	}
}
