// Stand-in for the back end's IPO engine (the server stub lib.proxy.FiniEngineProxy casts its service to it):
// the IPO's applications in data/ipo_apps.tsv.
using System;
using System.Data;
using obmeno.server;

namespace obmeno.veltevel.fini
{
	public class FiniEngine : lib.proxy.FiniEngineProxy, IFiniEngine
	{
		/// <summary>Marks the applications of the table (client_acc_id) to the IPO a_ipo as exported (E).</summary>
		public void ExportEipoAPP(Object a_ipo, DataTable a_table)
		{
			DataTable l_apps = ServerData.getTable("ipo_apps");
			lock (l_apps)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					foreach (DataRow l_app in l_apps.Select(filter(a_ipo, l_row)))
					{
						l_app["status"] = "E";
					}
				}
			}
		}

		/// <summary>Takes each row of the table (client_acc_id, apply_qty, apply_amt) as the client's application to the IPO a_ipo, replacing one held.</summary>
		public void UploadIPOSubscription(Object a_ipo, DataTable a_table)
		{
			DataTable l_apps = ServerData.getTable("ipo_apps");
			lock (l_apps)
			{
				foreach (DataRow l_row in a_table.Rows)
				{
					DataRow[] l_held = l_apps.Select(filter(a_ipo, l_row));
					DataRow l_app = l_held.Length > 0 ? l_held[0] : l_apps.Rows.Add(Convert.ToString(a_ipo), l_row["client_acc_id"]);
					l_app["apply_qty"] = l_row["apply_qty"];
					l_app["apply_amt"] = l_row["apply_amt"];
					l_app["status"] = "A";
				}
			}
		}

		private static string filter(Object a_ipo, DataRow a_row)
		{
			return "ipo_id = '" + Convert.ToString(a_ipo).Replace("'", "''") + "' AND client_acc_id = '" + Convert.ToString(a_row["client_acc_id"]).Replace("'", "''") + "'";
		}
	}
}
