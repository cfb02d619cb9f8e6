using lib.info;
using lib.util;

namespace obmeno.info
{
	public partial class MTSSystemFeature
	{
		/// <summary>Orders are executed by the system (setting AutoExecution true): the order grid locks working orders.</summary>
		public bool AutoExecution
		{
			get { return Library.toString(ClientInfo.getSetting("AutoExecution")).ToLower() == "true"; }
		}

		/// <summary>The order grid shows the stop-limit flag column (setting ShowStopLimitFlagColumnField true).</summary>
		public bool ShowStopLimitFlagColumnField
		{
			get { return Library.toString(ClientInfo.getSetting("ShowStopLimitFlagColumnField")).ToLower() == "true"; }
		}
	}
}
