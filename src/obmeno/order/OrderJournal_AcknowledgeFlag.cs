namespace obmeno.order
{
	/// <summary>
	/// The acknowledge filter of a journal setting (column acknowledge_flag).
	/// </summary>
	public class OrderJournal_AcknowledgeFlag
	{
		public const string NotAcknowledged = "N";
	}
}
