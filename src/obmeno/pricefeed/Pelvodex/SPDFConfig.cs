namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The configuration of the feed gateway: groups of values, kept in the application settings as "group.key".</summary>
	public class SPDFConfig
	{
		public SPDFConfigGroup getGroup(string a_group)
		{
			return new SPDFConfigGroup(a_group);
		}
	}
}
