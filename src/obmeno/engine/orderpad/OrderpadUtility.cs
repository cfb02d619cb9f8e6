using obmeno.info;

namespace obmeno.engine.orderpad
{
	/// <summary>
	/// The order pad's settings: its features are the client's system features.
	/// </summary>
	public static class OrderpadUtility
	{
		public class AppSetting
		{
			public MTSSystemFeature FeatureType
			{
				get { return MTSClientInfo.CurrentFeature; }
			}
		}

		public static readonly AppSetting appSetting = new AppSetting();
	}
}
