using obmeno.pricefeed.Pelvodex.connector;

namespace obmeno.pricefeed.Pelvodex.distributor
{
	/// <summary>The link of a distributor: the connector it belongs to, its id, its remote end, and sending to all it serves.</summary>
	public partial class DataDistributor
	{
		public DataConnector parentConnector;
		public string connectorID;

		/// <summary>Sends a_data to all the distributor serves.</summary>
		public void broadcast(byte[] a_data)
		{
			SendData(a_data);
		}

		/// <summary>The host of the distributor's remote end (its connection info "host:port..."); "" when it has none.</summary>
		public string getRemoteHostname()
		{
			if (string.IsNullOrEmpty(connectionInfo))
			{
				return "";
			}
			string l_host = connectionInfo.Split(';')[0].Split(':')[0];
			int l_port;
			return int.TryParse(l_host, out l_port) ? "" : l_host;
		}
	}
}
