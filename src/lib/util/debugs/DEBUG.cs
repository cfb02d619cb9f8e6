using System;

namespace lib.util.debugs
{
	/// <summary>
	/// The switch of the debug traces (DebugUtils): on while the library runs in debug mode.
	/// </summary>
	public static class DEBUG
	{
		public static bool ON
		{
			get { return Library.debugMode; }
		}
	}
}
