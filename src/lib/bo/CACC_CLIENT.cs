namespace lib.bo
{
	/// <summary>
	/// Columns of the client account business object.
	/// </summary>
	public class CACC_CLIENT
	{
		public const string CLACC_ID = "client_acc_id";
	}
}
