using System.Data;
using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui
{
	/// <summary>The confirmation of a cash movement approval: the movement's rows and the approver's remark.</summary>
	public class ViewCashMoveApprovalConfirm : UIView
	{
		private UIGrid gridRows = new UIGrid();
		private UITextBox txtRemark = new UITextBox();

		public ViewCashMoveApprovalConfirm()
		{
			txtRemark.Dock = DockStyle.Bottom;
			gridRows.Dock = DockStyle.Fill;
			Controls.Add(gridRows);
			Controls.Add(txtRemark);
		}

		/// <summary>The remark the approver typed.</summary>
		public string Remark
		{
			get { return txtRemark.Text; }
			set { txtRemark.Text = value; }
		}

		/// <summary>Shows the rows of the movement (the first table of a_data).</summary>
		public void setRowDatas(DataSet a_data)
		{
			gridRows.DataSource = a_data == null || a_data.Tables.Count == 0 ? null : a_data.Tables[0];
		}

		/// <summary>Records the approval a_info on the movement it names (FK_ID): who gave it, when, and the remark (statement ExtendedInfo.Insert).</summary>
		public void approve(lib.impl.ExtendedInfo_ a_info)
		{
			lib.data.ParameterRow l_parameters = new lib.data.ParameterRow();
			foreach (System.Reflection.FieldInfo l_field in typeof(lib.impl.ExtendedInfo_).GetFields())
			{
				l_parameters.addParameter(l_field.Name, l_field.GetValue(a_info));
			}
			lib.data.Transaction l_transaction = new lib.data.Transaction();
			l_transaction.addSqlStatement("ExtendedInfo.Insert", l_parameters);
			lib.info.ClientInfo.CurrentDBEngine.executeTransaction(l_transaction);
		}
	}
}
