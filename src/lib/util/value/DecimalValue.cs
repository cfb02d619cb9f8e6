namespace lib.util.value
{
	/// <summary>
	/// Display formats of decimal values.
	/// </summary>
	public class DecimalValue
	{
		/// <summary>Grouped thousands with four decimal places.</summary>
		public const string NORMAL_4DP = "#,##0.0000";
	}
}
