namespace lib.util
{
	/// <summary>
	/// Fixed code lists that screens offer for choice.
	/// </summary>
	public class HelperTranslator
	{
		/// <summary>The documents a client account may still miss (death certificate, identity card, NEI, ROA, other).</summary>
		public static readonly string[] mtsMissingDocItems = new string[] { "DEATH_CERT", "IC", "NEI", "ROA", "MISS_DOC" };
	}
}
