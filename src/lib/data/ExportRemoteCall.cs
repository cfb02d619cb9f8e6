using lib.info;

namespace lib.data
{
	/// <summary>
	/// Exports an approved record (a_key) to the back end, with the approver's remark when a_withRemark: the statement
	/// "CashMoveApproval.Export" with the parameters id, file_name and remark.
	/// </summary>
	public class ExportRemoteCall : lib.bizlet.RemoteCall
	{
		private string m_key;
		private string m_fileName;
		private bool m_withRemark;
		private obmeno.ui.ViewCashMoveApprovalConfirm m_confirm;

		public ExportRemoteCall(string a_key, string a_fileName, bool a_withRemark, obmeno.ui.ViewCashMoveApprovalConfirm a_confirm)
		{
			m_key = a_key;
			m_fileName = a_fileName;
			m_withRemark = a_withRemark;
			m_confirm = a_confirm;
		}

		public override object call()
		{
			ParameterRow l_parameters = new ParameterRow();
			l_parameters.addParameter("id", m_key);
			l_parameters.addParameter("file_name", m_fileName);
			l_parameters.addParameter("remark", m_withRemark && m_confirm != null ? m_confirm.Remark : null);
			Transaction l_transaction = new Transaction();
			l_transaction.addSqlStatement("CashMoveApproval.Export", l_parameters);
			ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
			return null;
		}
	}
}
