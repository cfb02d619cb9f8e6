namespace obmeno.exception
{
	/// <summary>Messages of the feed message exceptions.</summary>
	public class SoulaceExceptionMessage
	{
		public const string SOLACE_ASSERT = "The message object was given an object of another kind.";
	}
}
