namespace obmeno.common.defines
{
	/// <summary>
	/// The names of the entity parameters (ep) and data object conditions of the client account views.
	/// </summary>
	public class EP
	{
		public const string CLIENT_ACC_ID = "client_acc_id";
		public const string FROM_DATE = "from_date";
	}
}
