using System;

namespace obmeno.veltevel.bss
{
	/// <summary>
	/// What a BSS gateway does when it starts: the trader it signs on and the three start-up
	/// requests, each false unless set.
	/// </summary>
	[Serializable()]
	public class BSSStartupOption
	{
		public string trader_id;
		public string trader_pwd;

		public Boolean marketDownload = false;
		public Boolean priceFeed = false;
		public Boolean fullTradeRecovery = false;
	}
}
