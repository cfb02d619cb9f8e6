using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using lib.info;
using lib.ui.appform;
using lib.ui.control;
using lib.util;

namespace lib.ui.util
{
	/// <summary>
	/// Helpers of the screens: the open screen nearest the top left, single dialogs, read-only
	/// controls and a one-value input dialog.
	/// </summary>
	public class UILib
	{
		#region open screens
		/// <summary>Of the screens, the one whose window is nearest the top left of the screen (top first), or null.</summary>
		public static UIView findLeftTopestView(IList a_views)
		{
			UIView l_best = null;
			Point l_bestPos = Point.Empty;
			if (a_views == null)
			{
				return null;
			}
			foreach (object l_item in a_views)
			{
				UIView l_view = l_item as UIView;
				if (isDisposedView(l_view))
				{
					continue;
				}
				Form l_form = l_view.FindForm();
				Point l_pos = l_form == null ? Point.Empty : l_form.Location;
				if (l_best == null || l_pos.Y < l_bestPos.Y || (l_pos.Y == l_bestPos.Y && l_pos.X < l_bestPos.X))
				{
					l_best = l_view;
					l_bestPos = l_pos;
				}
			}
			return l_best;
		}

		/// <summary>The open screen of the type in the window group nearest the top left, or null.</summary>
		public static UIView findLeftTopestView(short a_formGroupCode, Type a_type)
		{
			return findLeftTopestView(UIMainForm.activeMainForm.findOpenedUIFunctionFormsView(a_formGroupCode, a_type));
		}

		/// <summary>Brings forward the window of the screen found by findLeftTopestView and returns the screen (null for none).</summary>
		public static UIView focusLeftTopestView(short a_formGroupCode, Type a_type)
		{
			UIView l_view = findLeftTopestView(a_formGroupCode, a_type);
			if (l_view != null)
			{
				Form l_form = l_view.FindForm();
				if (l_form != null)
				{
					if (l_form.WindowState == FormWindowState.Minimized)
					{
						l_form.WindowState = FormWindowState.Normal;
					}
					l_form.Activate();
				}
			}
			return l_view;
		}

		public static bool isDisposedView(Control a_view)
		{
			return a_view == null || a_view.IsDisposed || a_view.Disposing;
		}

		/// <summary>Shows the screen as a dialog, or brings its window forward when it is showing already.</summary>
		public static DialogResult showSingleDialog(UIView a_view)
		{
			Form l_form = a_view.FindForm();
			if (l_form != null && l_form.Visible)
			{
				l_form.Activate();
				return DialogResult.None;
			}
			return a_view.ShowDialog(UIMainForm.activeMainForm);
		}
		#endregion

		#region controls
		/// <summary>Sets ReadOnly of the controls (in depth) whose Tag holds the tag; a null tag means every control.</summary>
		public static void setControlsReadOnly(Control a_parent, string a_tag, bool a_readOnly)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (a_tag == null || Array.IndexOf(Library.toString(l_control.Tag).Split(',', ' ', ';'), a_tag) >= 0)
				{
					PropertyInfo l_property = l_control.GetType().GetProperty("ReadOnly", typeof(bool));
					if (l_property != null && l_property.CanWrite)
					{
						l_property.SetValue(l_control, a_readOnly, null);
					}
				}
				setControlsReadOnly(l_control, a_tag, a_readOnly);
			}
		}
		#endregion

		#region input
		public static DialogResult showMessageInput(Control a_owner, string a_message, ref decimal a_value)
		{
			string l_text = a_value.ToString();
			DialogResult l_result = showMessageInput(a_owner, a_message, null, ref l_text);
			if (l_result == DialogResult.OK)
			{
				a_value = Library.toDecimal(l_text);
			}
			return l_result;
		}

		public static DialogResult showMessageInput(Control a_owner, string a_message, ref string a_value)
		{
			return showMessageInput(a_owner, a_message, null, ref a_value);
		}

		/// <summary>Asks one value under the message; a_name (a message key) names the value in the title.</summary>
		public static DialogResult showMessageInput(Control a_owner, string a_message, string a_name, ref string a_value)
		{
			using (Form l_form = new Form())
			{
				l_form.Text = Library.isEmpty(a_name) ? ClientInfo.msg("Msg.Input") : ClientInfo.msg(a_name);
				l_form.FormBorderStyle = FormBorderStyle.FixedDialog;
				l_form.StartPosition = FormStartPosition.CenterParent;
				l_form.MinimizeBox = false;
				l_form.MaximizeBox = false;
				l_form.ShowInTaskbar = false;
				l_form.ClientSize = new Size(360, 150);

				Label l_label = new Label();
				l_label.Text = a_message;
				l_label.SetBounds(10, 10, 340, 70);
				TextBox l_input = new TextBox();
				l_input.Text = a_value;
				l_input.SetBounds(10, 85, 340, 20);
				Button l_ok = new Button();
				l_ok.Text = ClientInfo.msg("OK");
				l_ok.DialogResult = DialogResult.OK;
				l_ok.SetBounds(190, 115, 75, 25);
				Button l_cancel = new Button();
				l_cancel.Text = ClientInfo.msg("Cancel");
				l_cancel.DialogResult = DialogResult.Cancel;
				l_cancel.SetBounds(275, 115, 75, 25);
				l_form.Controls.AddRange(new Control[] { l_label, l_input, l_ok, l_cancel });
				l_form.AcceptButton = l_ok;
				l_form.CancelButton = l_cancel;

				Form l_owner = ClientLib.findForm(a_owner);
				DialogResult l_result = l_owner == null || !l_owner.Visible ? l_form.ShowDialog() : l_form.ShowDialog(l_owner);
				if (l_result == DialogResult.OK)
				{
					a_value = l_input.Text;
				}
				return l_result;
			}
		}
		#endregion
	}
}
