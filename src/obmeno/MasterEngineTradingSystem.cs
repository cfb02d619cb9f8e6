using System;
using lib.util;

namespace obmeno
{
	/// <summary>
	/// The trading system's log of the exchange calendars.
	/// </summary>
	public static class MasterEngineTradingSystem
	{
		public static void Write(string a_message)
		{
			Library.debugOut(typeof(MasterEngineTradingSystem), a_message);
		}
	}
}
