using System;
using System.Data;

namespace lib.service
{
	/// <summary>
	/// The automation service of the server: generates client-account users and investor access profiles in batches.
	/// </summary>
	public interface IAutomationService
	{
		DataTable CaccUserAutoGen_getClientList(string a_site, string a_user, string a_lang, DateTime a_from, DateTime a_to, Boolean a_all);

		DataTable CaccUserAutoGen_execute(string a_site, string a_user, DataTable a_table, Boolean a_changePwd, Boolean a_sendEmail, Boolean a_sendSMS);

		void CaccUserAutoGen_update(string a_site, string a_user, DataTable a_table, string a_status, string a_remark);

		void IvAccessProfileAutoGen_schedule(string a_site, string a_user, DataTable a_table);

		Int32 IvAccessProfileAutoGen_execute(string a_site, string a_user);
	}
}
