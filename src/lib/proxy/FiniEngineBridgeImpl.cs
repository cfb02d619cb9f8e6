using System;
using System.Data;
using lib.remote;
using lib.service;
using obmeno.asp;
using obmeno.command;
using obmeno.data;
using obmeno.info;
using obmeno.order;
using obmeno.release;
using obmeno.util;
using obmeno.pres;
using obmeno.cashflow;
using obmeno.veltevel.fini;
using obmeno.veltevel.nested;
using obmeno.veltevel.nested.data.task;
using obmeno.veltevel.sodium;

#pragma warning disable

namespace lib.proxy
{
	/// <summary>
	/// Bridge for IFiniEngine; the constructor throws InvalidCastException if the host does not
	/// implement it.
	/// </summary>
	public class FiniEngineBridgeImpl : IFiniEngine, lib.service.IService
	{
		private IFiniEngine host;
		public FiniEngineBridgeImpl(object a_host)
		{
			this.host = (IFiniEngine)a_host;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		public void connectServerService() 
		{
		}

		/// <summary>
		/// Export and upload forward to host.
		/// </summary>
		public virtual void ExportEipoAPP(Object l_ipoDatas, DataTable l_table)
		{
			host.ExportEipoAPP(l_ipoDatas, l_table);
		}
		public virtual void UploadIPOSubscription(Object l_ipoDatas, DataTable l_table)
		{
			host.UploadIPOSubscription(l_ipoDatas, l_table);
		}
	}
}
