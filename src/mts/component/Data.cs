namespace mts.component
{
	/// <summary>
	/// The task codes and field names the client account screens name their data by.
	/// </summary>
	public class Data
	{
		/// <summary>The task of the client account mapping screen: its function in the user's function list.</summary>
		public const string TASK_V_CACC_MAPPING = "MTS.CaccMappingMIDENO";
		/// <summary>The account id field of the mapping rows.</summary>
		public const string FIELD_ACC_ID = "acc_id";
	}
}
