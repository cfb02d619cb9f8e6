
namespace obmeno.constant
{
	/// <summary>
	/// The resource dictionaries of the streaming screens.
	/// </summary>
	public static class StreamID
	{
		/// <summary>The captions of every order grid column.</summary>
		public const string GRID_COL_ALL = "GRID_COL_ALL";
	}
}
