using lib.util.ipcs;
using obmeno.ui;

namespace lib.util.constant
{
	/// <summary>
	/// Global values of the lite client, set up by its start-up.
	/// </summary>
	public class GV
	{
		/// <summary>The id under which this client talks to the other client processes.</summary>
		public static string mts_id = "obmeno";

		public static GTSLiteClientStartup lite_client_startup;
		public static ProductCodeDict product_code_dict;
		public static CommonTransferAgent ipc_agent;
	}
}
