/*
 * Serves remote calls for an automation service as byte-array handlers. Each hashed-name handler
 * decodes a_data into an object array, converts its elements by position to the parameters of one
 * obmeno.pres.AutomationService method, calls that method on the service field, and returns the
 * encoded result as a_return_data. Each handler has a companion named after its target method that
 * returns null and does no work. setSecureServiceImpl must run before any handler.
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

#pragma warning disable

namespace lib.proxy
{
	public class AutomationServiceProxy : AbstractServiceImpl
	{
		/// <summary>
		/// Cast to obmeno.pres.AutomationService before every call, so the assigned object must
		/// derive from that type or each call throws.
		/// </summary>
		private AutomationServiceProxy service;
		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		/// <summary>
		/// Until this runs, service is null and every handler throws NullReferenceException at its
		/// call. The cast throws InvalidCastException if instance is not an AutomationServiceProxy.
		/// </summary>
		public override void setSecureServiceImpl(string a_service_name)
		{
			service = (AutomationServiceProxy)instance;
		}
		public virtual void a11d79f7394f777d354d56330b4bb7229_6(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				// The payload must decode to at least as many elements as the handler reads. Here
				// that is six: site, user, lang, from, to and all. A shorter array throws
				// IndexOutOfRangeException.
				ba_input.read(out l_out);
				// Convert turns a null element into DateTime.MinValue for the dates and false for
				// the flag. A string element must parse: "true" gives true, but "yes" throws
				// FormatException.
				DataTable l_result = (DataTable)((obmeno.pres.AutomationService)service).CaccUserAutoGen_getClientList(System.Convert.ToString(l_out[0]), System.Convert.ToString(l_out[1]), System.Convert.ToString(l_out[2]), System.Convert.ToDateTime(l_out[3]), System.Convert.ToDateTime(l_out[4]), System.Convert.ToBoolean(l_out[5]));
				ba_output.write(l_result);
			}
			a_return_data = ba_output.getBytes();
		}
		/// <summary>
		/// Returns null without reading a_data. Only a11d79f7394f777d354d56330b4bb7229_6 decodes
		/// the payload and calls the service.
		/// </summary>
		public virtual void CaccUserAutoGen_getClientList_6(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public virtual void a208cc319c1bb6bfc37ccd101bc2658f3_4(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				ba_input.read(out l_out);
				// Element 2 is cast, not converted. It must be a DataTable or null, or
				// InvalidCastException is thrown.
				DataTable l_result = (DataTable)((obmeno.pres.AutomationService)service).CaccUserAutoGen_execute(System.Convert.ToString(l_out[0]), System.Convert.ToString(l_out[1]), (DataTable)l_out[2], System.Convert.ToBoolean(l_out[3]), System.Convert.ToBoolean(l_out[4]), System.Convert.ToBoolean(l_out[5]));
				ba_output.write(l_result);
			}
			a_return_data = ba_output.getBytes();
		}
		public virtual void CaccUserAutoGen_execute_4(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public virtual void a213ffbd29da7532df3cbb290f2056067_5(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				ba_input.read(out l_out);
				((obmeno.pres.AutomationService)service).CaccUserAutoGen_update(System.Convert.ToString(l_out[0]), System.Convert.ToString(l_out[1]), (DataTable)l_out[2], System.Convert.ToString(l_out[3]), System.Convert.ToString(l_out[4]));
			}
			// Nothing is written, so the reply is the bytes of an empty output buffer.
			a_return_data = ba_output.getBytes();
		}
		public virtual void CaccUserAutoGen_update_5(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public virtual void a90c43fb7516354ce03d0a98346ca5ed7_3(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				ba_input.read(out l_out);
				((obmeno.pres.AutomationService)service).IvAccessProfileAutoGen_schedule(System.Convert.ToString(l_out[0]), System.Convert.ToString(l_out[1]), (DataTable)l_out[2]);
			}
			a_return_data = ba_output.getBytes();
		}
		public virtual void IvAccessProfileAutoGen_schedule_3(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public virtual void a9f0916110959565f035483f37cd56a04_2(byte[] a_data, out byte[] a_return_data)
		{
			lib.data.DataInputBuffer ba_input = new lib.data.DataInputBuffer(a_data);
			lib.data.DataOutputBuffer ba_output = new lib.data.DataOutputBuffer();
			{
				object[] l_out = new object[0];
				ba_input.read(out l_out);
				// The call's result is cast to Int32 and written as the only value in the reply.
				Int32 l_result = (Int32)((obmeno.pres.AutomationService)service).IvAccessProfileAutoGen_execute(System.Convert.ToString(l_out[0]), System.Convert.ToString(l_out[1]));
				ba_output.write(l_result);
			}
			a_return_data = ba_output.getBytes();
		}
		public virtual void IvAccessProfileAutoGen_execute_2(byte[] a_data, out byte[] a_return_data)
		{
			a_return_data = null;
		}
		public AutomationServiceProxy()
		{
		}
	}
}
