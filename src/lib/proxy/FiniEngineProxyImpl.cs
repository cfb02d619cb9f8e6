/*
 * Implements IFiniEngine and IService with empty bodies, so both engine calls accept any
 * arguments, including null, and do nothing.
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
	public class FiniEngineProxyImpl : IFiniEngine, lib.service.IService
	{
		private string serviceName;
		private FiniEngineProxy service;
		public FiniEngineProxyImpl(string a_name, object a_service)
		{
			this.serviceName = a_name;
			// Throws InvalidCastException when a_service is neither a FiniEngineProxy nor null.
			this.service = (FiniEngineProxy)a_service;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		public void connectServerService() 
		{
		}

		public void ExportEipoAPP(Object a_ipo, DataTable a_table)
		{
		}
		public void UploadIPOSubscription(Object a_ipo, DataTable a_table)
		{
		}
	}
}
