namespace obmeno.ui.constant
{
	/// <summary>
	/// The codes of the CRS dictionaries that the CRS screens test for.
	/// </summary>
	public class CrsConstraints
	{
		public class EntityType
		{
			public const string PASSIVE_NFE = "PASSIVE_NFE";
		}

		public class NoTINReason
		{
			/// <summary>The account holder cannot obtain a TIN (an explanation is required).</summary>
			public const string B = "B";
		}
	}
}
