namespace lib.client
{
	/// <summary>The trading system's client services: the order condition tables (shared with InfoManager).</summary>
	public class TradeSysSvc
	{
		private static readonly TradeSysSvc s_instance = new TradeSysSvc();

		public static TradeSysSvc Instance
		{
			get { return s_instance; }
		}

		public OrderConditionInfo getOrderCondition()
		{
			return InfoManager.Instance.getOrderCondition();
		}
	}
}
