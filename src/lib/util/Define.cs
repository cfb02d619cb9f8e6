namespace lib.util
{
	/// <summary>
	/// Build switches: CSDEBUG is on in a debug build (the screens then keep their design-time names).
	/// </summary>
	public class Define
	{
#if DEBUG
		public static readonly bool CSDEBUG = true;
#else
		public static readonly bool CSDEBUG = false;
#endif
	}
}
