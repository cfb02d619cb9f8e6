namespace obmeno.ui
{
	/// <summary>The names of the approval parameters a desk keeps (its approveParams).</summary>
	public class ApproveDataWindow
	{
		/// <summary>The date the approved movement completes; none until the approver gives one.</summary>
		public string CompleteDate = "complete_date";
	}
}
