/*
 * Implements IAutomationService and IService with placeholder bodies. Every query returns null or
 * 0, and every update does nothing, without consulting the stored name or proxy.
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

#pragma warning disable

namespace lib.proxy
{
	public class AutomationServiceProxyImpl : IAutomationService, lib.service.IService
	{
		private string serviceName;
		private AutomationServiceProxy service;
		public AutomationServiceProxyImpl(string a_name, object a_service)
		{
			this.serviceName = a_name;
			// Throws InvalidCastException unless a_service is an AutomationServiceProxy or null.
			this.service = (AutomationServiceProxy)a_service;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		public void connectServerService() 
		{
		}

		public DataTable CaccUserAutoGen_getClientList(string a_site, string a_user, string a_lang, DateTime a_from, DateTime a_to, Boolean a_all)
		{
			return null;
		}
		public DataTable CaccUserAutoGen_execute(string a_site, string a_user, DataTable a_table, Boolean a_changePwd, Boolean a_sendEmail, Boolean a_sendSMS)
		{
			return null;
		}
		public void CaccUserAutoGen_update(string a_site, string a_user, DataTable a_table, string a_status, string a_remark)
		{
		}
		public void IvAccessProfileAutoGen_schedule(string a_site, string a_user, DataTable a_table)
		{
		}
		/// <summary>
		/// Returns 0 for any site and user.
		/// </summary>
		public Int32 IvAccessProfileAutoGen_execute(string a_site, string a_user)
		{
			return 0;
		}
	}
}
