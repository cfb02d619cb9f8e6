using lib.info;

namespace obmeno.order.core
{
	/// <summary>The operator of the transactions this client sends.</summary>
	public class Transaction
	{
		/// <summary>The logged-in user.</summary>
		public static string getCurrentOperator()
		{
			return ClientInfo.CurrentLogonUser;
		}
	}
}
