using System.Collections.Generic;

namespace lib.util.json
{
	/// <summary>
	/// The JSON web client's last response: its data by section ("personal" ...) and field.
	/// </summary>
	public class ClientResponse
	{
		private static readonly ClientResponse instance = new ClientResponse();

		public Dictionary<string, Dictionary<string, string>> p_data = new Dictionary<string, Dictionary<string, string>>();

		public static ClientResponse getInstance()
		{
			return instance;
		}
	}
}
