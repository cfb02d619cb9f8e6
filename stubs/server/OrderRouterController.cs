// Stand-in for the back end's order routers (data/routers.tsv): start and stop change the router's
// status; starting a started router or stopping a stopped one is refused.
using System;
using System.Data;
using lib.exception;
using obmeno.interfaces;

namespace obmeno.server
{
	public class OrderRouterController : IOrderRouterController
	{
		private static DataRow find(string a_router_id)
		{
			foreach (DataRow l_row in ServerData.getTable("routers").Rows)
			{
				if ((string)l_row["router_id"] == a_router_id)
				{
					return l_row;
				}
			}
			throw new AppException("Error.RecordNotFound", a_router_id);
		}

		public string findRouterStatus(string a_router_id)
		{
			return (string)find(a_router_id)["status"];
		}

		public void startRouter(string a_router_id)
		{
			setStatus(a_router_id, "STOPPED", "STARTED");
		}

		public void stopRouter(string a_router_id)
		{
			setStatus(a_router_id, "STARTED", "STOPPED");
		}

		private static void setStatus(string a_router_id, string a_from, string a_to)
		{
			DataRow l_router = find(a_router_id);
			if ((string)l_router["status"] != a_from)
			{
				throw new AppException("Error.InvalidValue", "=status", (string)l_router["status"]);
			}
			l_router["status"] = a_to;
		}
	}
}
