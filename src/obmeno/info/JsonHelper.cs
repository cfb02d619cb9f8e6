using System;
using Newtonsoft.Json.Linq;

namespace obmeno.info
{
	/// <summary>
	/// Reads values from a JSON text.
	/// </summary>
	public class JsonHelper
	{
		/// <summary>The value of a top-level key of a JSON object as text (true/false in lower case), null when it is absent.</summary>
		public static string getJsonValue(string a_key, string a_json)
		{
			JToken l_token = JObject.Parse(a_json)[a_key];
			if (l_token == null || l_token.Type == JTokenType.Null)
			{
				return null;
			}
			if (l_token.Type == JTokenType.Boolean)
			{
				return (bool)l_token ? "true" : "false";
			}
			return l_token.Type == JTokenType.Object || l_token.Type == JTokenType.Array ? l_token.ToString(Newtonsoft.Json.Formatting.None) : (string)l_token;
		}
	}
}
