using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace lib.data
{
	/// <summary>A named connection of a server process to the back end; openURL asks a URL of the back end's web services.</summary>
	public class DatabaseConnection
	{
		private string m_name;

		public DatabaseConnection(string a_name)
		{
			m_name = a_name;
		}

		public string name
		{
			get { return m_name; }
		}

		/// <summary>The answer of a_url to a_method ("GET": the parameters go in the query; else they are posted as a form).</summary>
		public string openURL(string a_url, string a_method, Dictionary<string, object> a_params)
		{
			StringBuilder l_query = new StringBuilder();
			foreach (KeyValuePair<string, object> l_param in a_params)
			{
				l_query.Append(l_query.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(l_param.Key)).Append('=').Append(Uri.EscapeDataString(Convert.ToString(l_param.Value)));
			}
			using (WebClient l_client = new WebClient())
			{
				l_client.Encoding = Encoding.UTF8;
				if (a_method == "GET")
				{
					return l_client.DownloadString(l_query.Length == 0 ? a_url : a_url + (a_url.Contains("?") ? "&" : "?") + l_query);
				}
				l_client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				return l_client.UploadString(a_url, a_method, l_query.ToString());
			}
		}
	}
}
