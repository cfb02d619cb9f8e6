/*
 * Adapts a host object to IAutomationService and IService: the constructor casts the host once,
 * and each client-list, user-generation, update, profile-scheduling and profile-execution call
 * goes straight to it with the same arguments. The host reference is the only state kept, so the
 * calls need no particular order.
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
	/// <summary>
	/// Bridge adapter for IAutomationService; the host passed in must implement IAutomationService
	/// or the constructor throws InvalidCastException.
	/// </summary>
	public class AutomationServiceBridgeImpl : IAutomationService, lib.service.IService
	{
		/// <summary>
		/// Set only by the constructor and read by every forwarding member.
		/// </summary>
		private IAutomationService host;
		public AutomationServiceBridgeImpl(object a_host)
		{
			this.host = (IAutomationService)a_host;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		/// <summary>
		/// Empty, so no connect step has to run before the forwarding calls.
		/// </summary>
		public void connectServerService() 
		{
		}

		/// <summary>
		/// Each member forwards its arguments to host and hands back its result unchanged.
		/// </summary>
		public virtual DataTable CaccUserAutoGen_getClientList(string a_site, string a_user, string a_lang, DateTime a_from, DateTime a_to, Boolean a_all)
		{
			// The date range and flag are not checked here; validating them is left to host.
			return host.CaccUserAutoGen_getClientList(a_site, a_user, a_lang, a_from, a_to, a_all);
		}
		public virtual DataTable CaccUserAutoGen_execute(string a_site, string a_user, DataTable a_table, Boolean a_changePwd, Boolean a_sendEmail, Boolean a_sendSMS)
		{
			return host.CaccUserAutoGen_execute(a_site, a_user, a_table, a_changePwd, a_sendEmail, a_sendSMS);
		}
		public virtual void CaccUserAutoGen_update(string a_site, string a_user, DataTable a_table, string a_status, string a_remark)
		{
			// No try/catch wraps the forwarded calls, so exceptions from host reach the caller
			// unchanged.
			host.CaccUserAutoGen_update(a_site, a_user, a_table, a_status, a_remark);
		}
		public virtual void IvAccessProfileAutoGen_schedule(string a_site, string a_user, DataTable a_table)
		{
			host.IvAccessProfileAutoGen_schedule(a_site, a_user, a_table);
		}
		public virtual Int32 IvAccessProfileAutoGen_execute(string a_site, string a_user)
		{
			return host.IvAccessProfileAutoGen_execute(a_site, a_user);
		}
	}
}
