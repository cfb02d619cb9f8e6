using System;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui.view
{
	/// <summary>
	/// Row editor of ViewClientAccCallsDetail (one follow-up call: case number, remark, completed) for this
	/// framework; ViewClientAccCallsDetailInput.cs, the other copy, is written against another one. The new row
	/// comes with its case number, which txtCaseNo lets the user overwrite; the user and time are stamped on OK.
	/// </summary>
	public class ViewClientAccCallsDetailInput : UIDetailDataRowInputView
	{
		public UITextBox txtCaseNo = new UITextBox();
		private UITextBox txtRemark = new UITextBox();
		private UICheckBox cbStatus = new UICheckBox();

		public ViewClientAccCallsDetailInput()
		{
			txtCaseNo.Location = new System.Drawing.Point(8, 8);
			txtCaseNo.Size = new System.Drawing.Size(100, 20);
			txtCaseNo.ReadOnly = true;
			txtRemark.Location = new System.Drawing.Point(8, 36);
			txtRemark.Size = new System.Drawing.Size(300, 60);
			txtRemark.Multiline = true;
			cbStatus.Location = new System.Drawing.Point(8, 104);
			cbStatus.Text = ClientInfo.msg("Completed");
			Controls.AddRange(new Control[] { txtCaseNo, txtRemark, cbStatus });
			DataRowChanged += new EventHandler(showRow);
			BeforeOK += new EventHandler(saveRow);
		}

		private void showRow(object sender, EventArgs e)
		{
			txtCaseNo.Text = Convert.ToString(dataRow["case_no"]);
			txtRemark.Text = Convert.ToString(dataRow["remark"]);
			cbStatus.Checked = Convert.ToString(dataRow["status"]) == "Y";
		}

		private void saveRow(object sender, EventArgs e)
		{
			dataRow["case_no"] = txtCaseNo.Text;
			dataRow["remark"] = txtRemark.Text;
			dataRow["status"] = cbStatus.Checked ? "Y" : "N";
			if (isNewMode())
			{
				dataRow["create_user"] = ClientInfo.CurrentLogonUser;
				dataRow["create_time"] = DateTime.Now;
			}
		}
	}
}
