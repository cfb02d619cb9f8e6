using System;
using System.Data;

namespace obmeno.veltevel.fini
{
	/// <summary>
	/// The IPO engine of the server: exports the IPO applications and uploads the subscriptions.
	/// </summary>
	public interface IFiniEngine
	{
		void ExportEipoAPP(Object a_ipo, DataTable a_table);

		void UploadIPOSubscription(Object a_ipo, DataTable a_table);
	}
}
