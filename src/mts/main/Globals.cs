using System;

namespace mts.main
{
	/// <summary>
	/// Values the application holds for the whole of its run.
	/// </summary>
	public class Globals
	{
		/// <summary>The user's answer to the terms agreement: "1" agreed, "0" disagreed, null not yet asked.</summary>
		public static string AcceptedSPAG;
	}
}
