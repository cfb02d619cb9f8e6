/*
 * Adapts a host object to IFiniEngine and IService by forwarding each engine call, with its
 * arguments unchanged, to that host. connectServerService does nothing.
 */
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
	public class FiniEngineBridgeImpl : IFiniEngine, lib.service.IService
	{
		private IFiniEngine host;
		public FiniEngineBridgeImpl(object a_host)
		{
			// A host of the wrong type fails here with InvalidCastException. A null host is
			// accepted and fails only at the first forwarded call.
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
		public virtual void ExportEipoAPP(Object a_ipo, DataTable a_table)
		{
			host.ExportEipoAPP(a_ipo, a_table);
		}
		public virtual void UploadIPOSubscription(Object a_ipo, DataTable a_table)
		{
			host.UploadIPOSubscription(a_ipo, a_table);
		}
	}
}
