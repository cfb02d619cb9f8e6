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
	}
}
