using System;
using System.Data;

namespace obmeno.veltevel.fini
{
	/// <summary>
	/// The IPO engine of the server: exports the IPO applications and uploads the subscriptions.
	/// </summary>
	public interface IFiniEngine
	{
		void ExportEipoAPP(Object l_ipoDatas, DataTable l_table);

		void UploadIPOSubscription(Object l_ipoDatas, DataTable l_table);
	}
}
