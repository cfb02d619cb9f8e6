namespace obmeno.core.cfg
{
	/// <summary>A connection setting's value (empty when not set).</summary>
	public class ConnConfigValue
	{
		public string value;

		public ConnConfigValue(string a_value)
		{
			value = a_value == null ? "" : a_value;
		}
	}
}
