using System;

namespace mts.core.global
{
	/// <summary>
	/// The trading system the client sends orders to; FrontEnd is its order entry side.
	/// </summary>
	public class TradingSystem
	{
		public FrontEnd FrontEnd = new FrontEnd();
	}
}
