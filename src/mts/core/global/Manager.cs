using System;

namespace mts.core.global
{
	/// <summary>
	/// The managers of the trading back end that the main window holds (mw.mgr).
	/// </summary>
	public class Manager
	{
		public TradingSystem TradingSystem = new TradingSystem();
		public OrderEnquiry OrderEnquiry = new OrderEnquiry();
	}
}
