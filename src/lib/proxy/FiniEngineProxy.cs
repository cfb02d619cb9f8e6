/*
 * Serves remote calls for a FiniEngine. Each hashed-name handler decodes a_data into an object
 * array and passes elements 0 and 1 to ExportEipoAPP or UploadIPOSubscription on the service
 * field. Because both targets return nothing, the reply is the bytes of an empty output buffer.
 * setSecureServiceImpl must run first to fill service from the inherited instance, and the named
 * companions return null.
 */
using System;
using System.Data;
using lib.core;
using lib.data;
using lib.remote;
using lib.util;
using obmeno.asp;
using obmeno.command;
using obmeno.data;
using obmeno.info;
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
	public class FiniEngineProxy : AbstractServiceImpl
	{
		private FiniEngineProxy service;
		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		public override void setSecureServiceImpl(string a_service_name)
		{
			service = (FiniEngineProxy)instance;
		}
		public virtual void af6ecfda057286ed7f820f281ed72109c_2(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				// Element 0 passes through as any object. Element 1 must be a DataTable or null,
				// or the cast throws InvalidCastException. Fewer than two elements throw
				// IndexOutOfRangeException.
				ba_input.read(out l_out);
				((obmeno.veltevel.fini.FiniEngine)service).ExportEipoAPP((Object)l_out[0], (DataTable)l_out[1]);
			}
			a_return_data = ba_output.getBytes();
		}
		public virtual void ExportEipoAPP_2(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public virtual void a1f37c33a67a0dc5056b03295edce5d7b_2(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				ba_input.read(out l_out);
				((obmeno.veltevel.fini.FiniEngine)service).UploadIPOSubscription((Object)l_out[0], (DataTable)l_out[1]);
			}
			a_return_data = ba_output.getBytes();
		}
		public virtual void UploadIPOSubscription_2(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public FiniEngineProxy()
		{
		}
	}
}
