using System;
using System.Media;
using System.Windows.Forms;

using lib.exception;
using lib.info;
using lib.ui.appform;

namespace lib.util
{
	/// <summary>
	/// What the screens share with the user: messages, confirmations and errors in the user's language,
	/// focus, sounds and the server's date.
	/// </summary>
	public class ClientLib
	{
		#region messages
		/// <summary>Shows the error of an exception to the user (and the debug output).</summary>
		public static void errHandle(object a_sender, Exception a_exception)
		{
			Library.debugOut(a_sender, a_exception);
			showError(a_sender as Control, getLocalizedExceptionMessage(a_exception));
		}

		public static DialogResult showMessage(Control a_control, string a_message)
		{
			return show(a_control, a_message, ClientInfo.msg("Msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult showError(Control a_control, string a_message)
		{
			return show(a_control, a_message, ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		/// <summary>As showError(Control, string) for a sender that may be a control.</summary>
		public static DialogResult showError(object a_control, string a_message)
		{
			return showError(a_control as Control, a_message);
		}

		public static DialogResult showConfirm(Control a_control, string a_message, MessageBoxButtons a_buttons)
		{
			return showConfirm(a_control, a_message, a_buttons, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult showConfirm(Control a_control, string a_message, MessageBoxButtons a_buttons, MessageBoxDefaultButton a_defaultButton)
		{
			return show(a_control, a_message, ClientInfo.msg("Msg.Confirm"), a_buttons, MessageBoxIcon.Question, a_defaultButton);
		}

		/// <summary>The confirmation for a caller that holds its screen as an object (as errHandle takes it).</summary>
		public static DialogResult showConfirm(object a_sender, string a_message, MessageBoxButtons a_buttons, MessageBoxDefaultButton a_defaultButton)
		{
			return showConfirm(a_sender as Control, a_message, a_buttons, a_defaultButton);
		}

		private static DialogResult show(Control a_control, string a_message, string a_title, MessageBoxButtons a_buttons, MessageBoxIcon a_icon, MessageBoxDefaultButton a_defaultButton)
		{
			Form l_owner = findForm(a_control);
			if (l_owner != null && l_owner.InvokeRequired)
			{
				return (DialogResult)l_owner.Invoke(new Func<DialogResult>(delegate { return show(a_control, a_message, a_title, a_buttons, a_icon, a_defaultButton); }));
			}
			return l_owner == null || !l_owner.Visible
				? MessageBox.Show(a_message, a_title, a_buttons, a_icon, a_defaultButton)
				: MessageBox.Show(l_owner, a_message, a_title, a_buttons, a_icon, a_defaultButton);
		}

		/// <summary>The message of an exception in the user's language (an AppException's by its key).</summary>
		public static string getLocalizedExceptionMessage(Exception a_exception)
		{
			Exception l_exception = a_exception;
			while (l_exception is System.Reflection.TargetInvocationException && l_exception.InnerException != null)
			{
				l_exception = l_exception.InnerException;
			}
			AppException l_app = l_exception as AppException;
			return l_app != null ? l_app.getLocalizedExceptionMessage(ClientInfo.CurrentLanguage) : Library.getExceptionMessage(l_exception);
		}

		/// <summary>The text with each [key] replaced by its message in the user's language.</summary>
		public static string getLocalizedString(string a_text)
		{
			return Library.getLocalizedString(ClientInfo.CurrentLanguage, a_text);
		}
		#endregion

		#region controls
		/// <summary>The form that holds the control; the main form for a control on none.</summary>
		public static Form findForm(Control a_control)
		{
			Form l_form = a_control == null ? null : (a_control as Form ?? a_control.FindForm());
			return l_form ?? UIMainForm.activeMainForm;
		}

		/// <summary>Gives the focus to a control of the view, bringing forward the tab pages that hold it.</summary>
		public static void setFocus(Control a_view, Control a_control)
		{
			if (a_control == null)
			{
				return;
			}
			for (Control l_parent = a_control.Parent; l_parent != null && l_parent != a_view; l_parent = l_parent.Parent)
			{
				TabPage l_page = l_parent as TabPage;
				if (l_page != null && l_page.Parent is TabControl)
				{
					((TabControl)l_page.Parent).SelectedTab = l_page;
				}
			}
			if (!a_control.Focus())
			{
				Form l_form = a_control.FindForm();
				if (l_form != null)
				{
					l_form.ActiveControl = a_control.CanSelect ? a_control : l_form.ActiveControl;
				}
			}
			TextBoxBase l_text = a_control as TextBoxBase;
			if (l_text != null)
			{
				l_text.SelectAll();
			}
		}

		/// <summary>Gives the focus to the first control (in tab order) of the control.</summary>
		public static void setFirstControlFocus(Control a_control)
		{
			if (a_control == null)
			{
				return;
			}
			Control l_first = a_control.GetNextControl(null, true);
			while (l_first != null && !(l_first.CanSelect && l_first.TabStop))
			{
				l_first = a_control.GetNextControl(l_first, true);
			}
			if (l_first != null)
			{
				setFocus(a_control, l_first);
			}
		}
		#endregion

		#region sound
		/// <summary>Plays a wave file; no file plays the system's beep.</summary>
		public static void playSound(string a_file)
		{
			try
			{
				if (Library.isEmpty(a_file))
				{
					SystemSounds.Beep.Play();
				}
				else
				{
					new SoundPlayer(a_file).Play();
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(typeof(ClientLib), ex);
			}
		}
		#endregion

		#region server time
		/// <summary>The server's time (the local time before the main form is up).</summary>
		public static DateTime getServerSysDateTime()
		{
			return UIMainForm.activeMainForm == null ? DateTime.Now : UIMainForm.activeMainForm.serverClock.getServerTime();
		}

		public static DateTime getServerSysDate()
		{
			return getServerSysDateTime().Date;
		}
		#endregion
	}
}
