/*
 * Adapts a host object to IKYCEngine and IService by passing client validation, API history
 * records, token reads and updates, and site lookups straight to it. The host reference is the
 * only state kept, so the calls need no particular order.
 */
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
	/// Bridge for IKYCEngine; the host must implement it or the constructor throws
	/// InvalidCastException.
	/// </summary>
	public class KYCEngineBridgeImpl : IKYCEngine, lib.service.IService
	{
		private IKYCEngine host;
		public KYCEngineBridgeImpl(object a_host)
		{
			this.host = (IKYCEngine)a_host;
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}

		/// <summary>
		/// Empty, so nothing has to run before the forwarding calls.
		/// </summary>
		public void connectServerService() 
		{
		}

		/// <summary>
		/// Lookups and updates forward to host.
		/// </summary>
		public virtual DataTable ValidateKYCUser(string client_id, string client_secret)
		{
			// Credentials are not checked here; null or empty values reach host as given.
			return host.ValidateKYCUser(client_id, client_secret);
		}
		public virtual void AddKYCAPIHistory(KYCAPIHistory apiHis)
		{
			host.AddKYCAPIHistory(apiHis);
		}
		public virtual DataTable GetTokenFromDB(string token_code)
		{
			return host.GetTokenFromDB(token_code);
		}
		public virtual void UpdateTokenFromDB(Token token)
		{
			host.UpdateTokenFromDB(token);
		}
		public virtual DataTable GetClientBySiteCode(string site_code)
		{
			return host.GetClientBySiteCode(site_code);
		}
	}
}
