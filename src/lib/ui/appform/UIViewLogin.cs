using System;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.security;
using lib.service;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The login window: asks the security service for the before-login info, encrypts the password against
	/// it, logs in, sets the session and opens the main form named by mainFormClassName.
	/// </summary>
	public class UIViewLogin : Form
	{
		protected string mainFormClassName;

		protected ComboBox cboSite = new ComboBox();
		protected TextBox txtUser = new TextBox();
		protected TextBox txtPassword = new TextBox();
		protected Button btnLogin = new Button();
		protected Button btnCancel = new Button();
		protected Label lblMessage = new Label();

		public UIViewLogin()
		{
			Text = "Login";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 190);
			MaximizeBox = false;
			addField("Site", cboSite, 15);
			addField("User", txtUser, 45);
			addField("Password", txtPassword, 75);
			cboSite.Name = "cboSite";
			cboSite.DropDownStyle = ComboBoxStyle.DropDownList;
			txtUser.Name = "txtUser";
			txtPassword.Name = "txtPassword";
			txtPassword.UseSystemPasswordChar = true;
			lblMessage.Name = "lblMessage";
			lblMessage.ForeColor = Color.Red;
			lblMessage.SetBounds(15, 105, 290, 36);
			btnLogin.Name = "btnLogin";
			btnLogin.Text = "Login";
			btnLogin.SetBounds(130, 150, 80, 26);
			btnLogin.Click += delegate (object sender, EventArgs e) { doLogin(); };
			btnCancel.Name = "btnCancel";
			btnCancel.Text = "Cancel";
			btnCancel.SetBounds(220, 150, 80, 26);
			btnCancel.Click += delegate (object sender, EventArgs e) { DialogResult = DialogResult.Cancel; Close(); };
			Controls.AddRange(new Control[] { lblMessage, btnLogin, btnCancel });
			AcceptButton = btnLogin;
			CancelButton = btnCancel;
			string l_sites = ClientInfo.getSetting("Sites");
			cboSite.Items.AddRange(Library.isEmpty(l_sites) ? new string[0] : l_sites.Split(','));
			if (cboSite.Items.Count > 0)
			{
				cboSite.SelectedIndex = 0;
			}
		}

		private void addField(string a_caption, Control a_control, int a_top)
		{
			Label l_label = new Label();
			l_label.Text = a_caption;
			l_label.SetBounds(15, a_top + 3, 80, 20);
			a_control.SetBounds(100, a_top, 200, 22);
			Controls.Add(l_label);
			Controls.Add(a_control);
		}

		#region hooks
		protected virtual string getEncryptPassword(string a_site, SecurityServiceBeforeLoginInfo a_login_info, string a_user, string a_pwd)
		{
			return getDefaultEncryptPassword(a_site, a_login_info, a_user, a_pwd);
		}

		/// <summary>The password as the server checks it: SHA-256 of user, challenge time and the password's own SHA-256.</summary>
		public static string getDefaultEncryptPassword(string a_site, SecurityServiceBeforeLoginInfo a_login_info, string a_user, string a_pwd)
		{
			return Library.hashString("SHA256", a_user + ":" + a_login_info.createTime + ":" + Library.hashString("SHA256", a_pwd));
		}

		protected virtual SecurityServiceLoginInfo login(string a_site, string a_station, string a_lang, string a_user, string a_pwd, bool a_loginUserDevice)
		{
			return getSecurityService().login(a_site, a_station, a_lang, a_user, a_pwd);
		}

		protected virtual DialogResult showChangePasswordDialog(string a_site)
		{
			MessageBox.Show(ClientInfo.msg("Msg.PasswordExpired"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return DialogResult.OK;
		}

		protected virtual void afterLogin(SecurityServiceLoginInfo a_info)
		{
		}

		protected virtual void beforeMainFormLoad()
		{
		}

		protected virtual string getIP(string a_site)
		{
			return null;
		}
		#endregion

		private ISecurityService getSecurityService()
		{
			return (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
		}

		private string getStation()
		{
			string l_station = ClientInfo.getSetting("Station");
			return Library.isEmpty(l_station) ? Environment.MachineName : l_station;
		}

		/// <summary>Logs in with the entered site, user and password; a refusal is shown on the form.</summary>
		protected void doLogin()
		{
			lblMessage.Text = "";
			string l_site = Library.toString(cboSite.SelectedItem);
			string l_user = txtUser.Text.Trim();
			try
			{
				if (Library.isEmpty(l_user))
				{
					throw new ArgumentException(ClientInfo.msg("Msg.EnterUser"));
				}
				string l_station = getStation();
				SecurityServiceBeforeLoginInfo l_before = getSecurityService().getBeforeLoginInfo(l_site, l_station);
				string l_pwd = getEncryptPassword(l_site, l_before, l_user, txtPassword.Text);
				SecurityServiceLoginInfo l_info = login(l_site, l_station, ClientInfo.CurrentLanguage, l_user, l_pwd, false);
				if (l_info.passwordExpired && showChangePasswordDialog(l_site) != DialogResult.OK)
				{
					return;
				}
				afterLogin(l_info);
				AppInfo.CurrentSecuritySession = l_info.session;
				ClientInfo.CurrentLogonUser = l_user;
				ClientInfo.setMessages(l_info.messages);
				ClientInfo.initPlugins();
				beforeMainFormLoad();
				openMainForm();
			}
			catch (Exception ex)
			{
				Library.debugOut(this, ex);
				lblMessage.Text = Library.getExceptionMessage(ex);
			}
		}

		private void openMainForm()
		{
			Type l_type = Library.getType(mainFormClassName);
			if (l_type == null)
			{
				throw new TypeLoadException(mainFormClassName);
			}
			UIMainForm l_form = (UIMainForm)Activator.CreateInstance(l_type);
			UIMainForm.activeMainForm = l_form;
			l_form.initForm(null);
			l_form.Show();
			DialogResult = DialogResult.OK;
			Hide();
		}
	}
}
