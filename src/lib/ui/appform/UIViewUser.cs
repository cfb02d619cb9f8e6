using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using lib.exception;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// User maintenance: the user (tableUsers: code, name, role, licence) in the summary panel above, and the
	/// user's other tables in the pages of tabInfo that the screens add (the remarks page is the framework's).
	/// All tables are opened, saved and deleted together by the user code; the rows the screens add to their
	/// tables get the user code of the user on save. Reset Password gives the user a new password.
	/// </summary>
	public class UIViewUser : UIControlFormView
	{
		public const string CONTROL_KEY = "USER";
		public const string USER_CODE = "user_code";

		#region fields
		protected DataTable tableUsers;
		protected DataTable tableRemark;
		protected UIPanel panelUserSummary;
		protected UILabel lblUserCode;
		protected UITextBox txtUserCode;
		protected UILabel lblUserName;
		protected UITextBox txtUserName;
		protected UILabel lblRole;
		protected UITextBox txtRole;
		protected UILabel lblLicenseType;
		protected UITextBox txtLicenseType;
		protected UICheckBox cbPwdNeverExpiry;
		protected UITabControl tabInfo;
		protected TabPage pageRemark;
		protected UIGrid gridRemark;
		public UITaskAction taskResetPwd;
		#endregion

		public UIViewUser()
		{
			// The screens' designers add their own tables to dataSet: the control key's schema is merged after
			// they are in (their EndInit, else initializeUIForm).
			((System.ComponentModel.ISupportInitialize)dataSet).BeginInit();
			tableUsers = new DataTable("users");
			tableUsers.Columns.Add(USER_CODE, typeof(string));
			tableUsers.Columns.Add("user_name", typeof(string));
			tableUsers.Columns.Add("role", typeof(string));
			tableUsers.Columns.Add("license_type", typeof(string));
			tableUsers.Columns.Add("pwd_never_expiry", typeof(string));
			tableUsers.PrimaryKey = new DataColumn[] { tableUsers.Columns[USER_CODE] };
			tableRemark = new DataTable("user_remarks");
			tableRemark.Columns.Add(USER_CODE, typeof(string));
			tableRemark.Columns.Add("remark_code", typeof(string));
			tableRemark.Columns.Add("remark_value", typeof(string));
			dataSet.Tables.Add(tableUsers);
			dataSet.Tables.Add(tableRemark);

			panelUserSummary = new UIPanel();
			panelUserSummary.SetBounds(4, 4, 516, 136);
			txtUserCode = addSummaryField(ref lblUserCode, "=UserCode", USER_CODE, 0);
			txtUserName = addSummaryField(ref lblUserName, "=UserName", "user_name", 1);
			txtRole = addSummaryField(ref lblRole, "=Role", "role", 2);
			txtLicenseType = addSummaryField(ref lblLicenseType, "=LicenseType", "license_type", 3);
			cbPwdNeverExpiry = new UICheckBox();
			cbPwdNeverExpiry.Text = "=PwdNeverExpiry";
			cbPwdNeverExpiry.SetBounds(4, 4 + 4 * 26, 200, 20);
			cbPwdNeverExpiry.checkedValue = "Y";
			cbPwdNeverExpiry.uncheckedValue = "N";
			cbPwdNeverExpiry.bindingDataSource = tableUsers;
			cbPwdNeverExpiry.bindingDataMember = "pwd_never_expiry";
			panelUserSummary.Controls.Add(cbPwdNeverExpiry);

			tabInfo = new UITabControl();
			tabInfo.SetBounds(4, 144, 516, 300);
			pageRemark = new TabPage("=Remark");
			gridRemark = new UIGrid();
			gridRemark.Dock = DockStyle.Fill;
			gridRemark.DataSource = tableRemark;
			pageRemark.Controls.Add(gridRemark);
			tabInfo.TabPages.Add(pageRemark);
			Controls.Add(tabInfo);
			Controls.Add(panelUserSummary);

			taskResetPwd = new UITaskAction();
			taskResetPwd.text = "=Btn.ResetPassword";
			taskResetPwd.toolTipText = "=Btn.ResetPassword";
			taskResetPwd.ActionPerformed += new EventHandler(taskResetPwd_ActionPerformed);
			customTaskActions.actions.Add(taskResetPwd);

			datasetControl.controlKey = CONTROL_KEY;
			lib.ui.collection.ControlComponent l_key = new lib.ui.collection.ControlComponent();
			l_key.control = txtUserCode;
			datasetControl.keyFieldControls.Add(l_key);
			datasetControl.DataSetSaveBefore += new UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(UIViewUser_DataSetSaveBefore);
			datasetControl.DataSetCommitSaveBefore += new UIDataSetControl.UIDataSetControlDataSetEventHandler(UIViewUser_DataSetCommitSaveBefore);
			datasetControl.DataSetOpenAfter += new UIDataSetControl.UIDataSetControlDataSetEventHandler(UIViewUser_DataSetOpenAfter);
			Size = new System.Drawing.Size(528, 452);
		}

		public override void initializeUIForm()
		{
			if (!((System.ComponentModel.ISupportInitializeNotification)dataSet).IsInitialized)
			{
				((System.ComponentModel.ISupportInitialize)dataSet).EndInit();
			}
			base.initializeUIForm();
		}

		private UITextBox addSummaryField(ref UILabel a_label, string a_caption, string a_column, int a_row)
		{
			a_label = new UILabel();
			a_label.Text = a_caption;
			a_label.SetBounds(4, 4 + a_row * 26, 110, 20);
			UITextBox l_text = new UITextBox();
			l_text.SetBounds(118, 4 + a_row * 26, 200, 20);
			l_text.bindingDataSource = tableUsers;
			l_text.bindingDataMember = a_column;
			panelUserSummary.Controls.Add(a_label);
			panelUserSummary.Controls.Add(l_text);
			return l_text;
		}

		#region password
		/// <summary>The password policy of the user: the internet one for a web licence, else the station one.</summary>
		public virtual string getUserPasswordPolicy()
		{
			DataRow l_user = currentEditingRow(tableUsers);
			return l_user != null && AppInfo.isWebLicenseType(Library.toString(l_user["license_type"])) ? "INTERNET" : "STATION";
		}

		/// <summary>Whether the user's password is never to expire.</summary>
		public virtual bool getPwdNeverExpiryFlag()
		{
			return cbPwdNeverExpiry.Checked;
		}

		/// <summary>A new password of the policy's minimum length (at least 8) of letters and digits.</summary>
		protected virtual string generatePassword(string a_policy)
		{
			int l_length = 8;
			DataTable l_policy = ((lib.service.ISecurityService)lib.service.ObjectRepository.getServerService(ServiceNames.SECURITY)).getPasswordPolicy(a_policy);
			if (l_policy != null && l_policy.Rows.Count > 0 && l_policy.Columns.Contains("min_length") && !Library.isEmpty(l_policy.Rows[0]["min_length"]))
			{
				l_length = Math.Max(l_length, Convert.ToInt32(l_policy.Rows[0]["min_length"]));
			}
			const string l_chars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";
			Random l_random = new Random();
			StringBuilder l_password = new StringBuilder();
			for (int i = 0; i < l_length; i++)
			{
				l_password.Append(l_chars[l_random.Next(l_chars.Length)]);
			}
			return l_password.ToString();
		}

		/// <summary>Gives the opened user a new password, saves it and shows it.</summary>
		public virtual string resetPassword()
		{
			DataRow l_user = currentEditingRow(tableUsers);
			if (l_user == null || datasetControl.isNewClientView || Library.isEmpty(l_user[USER_CODE]))
			{
				throw new AppException("Msg.OpenUserFirst");
			}
			if (!tableUsers.Columns.Contains("password"))
			{
				tableUsers.Columns.Add("password", typeof(string));
			}
			string l_password = generatePassword(getUserPasswordPolicy());
			l_user["password"] = l_password;
			endCurrentEdit(tableUsers);
			bool l_message = datasetControl.displayMessageAfterSave;
			bool l_clear = datasetControl.clearAfterSave;
			try
			{
				datasetControl.displayMessageAfterSave = false;
				datasetControl.clearAfterSave = false;
				datasetControl.saveDataSet();
			}
			finally
			{
				datasetControl.displayMessageAfterSave = l_message;
				datasetControl.clearAfterSave = l_clear;
			}
			return l_password;
		}

		private void taskResetPwd_ActionPerformed(object sender, EventArgs e)
		{
			try
			{
				string l_password = resetPassword();
				MessageBox.Show(this, ClientInfo.msg("Msg.PasswordGenerated") + Environment.NewLine + l_password, ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}
		#endregion

		#region data set events
		private void UIViewUser_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			DataRow l_user = currentEditingRow(tableUsers);
			cbPwdNeverExpiry.Checked = l_user != null && Library.toString(l_user["pwd_never_expiry"]) == "Y";
		}

		/// <summary>A user needs a code and a name.</summary>
		private void UIViewUser_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			DataRow l_user = currentEditingRow(tableUsers);
			if (l_user == null || Library.isEmpty(l_user[USER_CODE]))
			{
				throw new AppException("Msg.UserCodeRequired");
			}
			if (Library.isEmpty(l_user["user_name"]))
			{
				throw new AppException("Msg.UserNameRequired");
			}
			l_user["pwd_never_expiry"] = cbPwdNeverExpiry.Checked ? "Y" : "N";
			endCurrentEdit(tableUsers);
		}

		/// <summary>Every row of the user's tables carries the user code.</summary>
		private void UIViewUser_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
			DataRow l_user = currentEditingRow(tableUsers);
			if (l_user == null)
			{
				return;
			}
			object l_code = l_user[USER_CODE];
			foreach (DataTable l_table in dataSet.Tables)
			{
				if (l_table == tableUsers)
				{
					continue;
				}
				if (!l_table.Columns.Contains(USER_CODE))
				{
					l_table.Columns.Add(USER_CODE, typeof(string));
				}
				foreach (DataRow l_row in l_table.Rows)
				{
					if (l_row.RowState != DataRowState.Deleted && !object.Equals(l_row[USER_CODE], l_code))
					{
						l_row[USER_CODE] = l_code;
					}
				}
			}
		}
		#endregion
	}
}
