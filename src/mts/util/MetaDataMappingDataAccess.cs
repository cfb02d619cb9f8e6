namespace mts.util
{
	/// <summary>
	/// Names of the forms (screens) that the lookup boxes serve.
	/// </summary>
	public class MetaDataMappingDataAccess
	{
		/// <summary>
		/// The client account form.
		/// </summary>
		public const string CLIENT_ACCOUNT = "CLIENT_ACCOUNT";
	}
}
