namespace lib.client
{
	/// <summary>A named value handed to the code table queries of InfoManager.</summary>
	public class DataKeyValue
	{
		public string Key;
		public object Value;

		public DataKeyValue()
		{
		}

		public DataKeyValue(string a_key, object a_value)
		{
			this.Key = a_key;
			this.Value = a_value;
		}
	}
}
