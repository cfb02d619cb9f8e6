using lib.data;

namespace obmeno.data
{
	/// <summary>
	/// Writes the audit trail of the BRIBEVIK site: one "AuditTrail.Insert" statement for the entries.
	/// </summary>
	public class BRIBEVIKAuditTrailLogger
	{
		/// <summary>The statement that records the entries, or null when there is none to record.</summary>
		public SqlStatementTransactionObject logAuditTrail(object a_sender, AuditLogParameter[] a_params)
		{
			if (a_params == null || a_params.Length == 0)
			{
				return null;
			}
			AuditLogParameter l_param = a_params[0];
			SqlStatementTransactionObject l_statement = new SqlStatementTransactionObject("AuditTrail.Insert", null);
			l_statement.addParameter("sys_user", l_param.sys_user);
			l_statement.addParameter("sys_updtime", l_param.sys_updtime);
			l_statement.addParameter("ip", l_param.ip);
			l_statement.addParameter("func_code", l_param.func_code);
			l_statement.addParameter("action", l_param.action);
			l_statement.addParameter("control_key_value", l_param.control_key_value);
			return l_statement;
		}
	}
}
