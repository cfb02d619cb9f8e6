namespace obmeno.ui.core
{
	/// <summary>The columns of the SP order condition list (obmeno.order.DSSPOrderInputCondControl).</summary>
	public class SPOrderInputCondControlSetting
	{
		public const string CondCode = "cond_code";
		public const string CondDesc = "cond_desc";
	}
}
