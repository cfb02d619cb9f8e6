using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;

namespace mts.core.global
{
	/// <summary>
	/// The window side of a screen of the mts framework (win): its controls by name, its condition boxes,
	/// and the function screens it opens over itself (curSubForm is the last one).
	/// </summary>
	public class ViewWindow
	{
		public MainWindow mw;

		/// <summary>The window of the function screen opened last by loadCurrentModal.</summary>
		public Form curSubForm;

		private Control m_view;

		public ViewWindow(Control a_view, MainWindow a_mw)
		{
			m_view = a_view;
			mw = a_mw;
		}

		/// <summary>Enables or disables the screen's controls of the name.</summary>
		public void setControlEnabled(string a_name, bool a_enabled)
		{
			foreach (Control l_control in m_view.Controls.Find(a_name, true))
			{
				l_control.Enabled = a_enabled;
			}
		}

		/// <summary>Empties the condition boxes of the screen: its text boxes that can be typed in.</summary>
		public void clearCondition()
		{
			clearCondition(m_view);
		}

		private void clearCondition(Control a_parent)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				TextBoxBase l_box = l_control as TextBoxBase;
				if (l_box != null && l_box.Enabled && !l_box.ReadOnly)
				{
					l_box.Clear();
				}
				clearCondition(l_control);
			}
		}

		/// <summary>
		/// Opens the user's function of the display name (its caption in the main menu) in a window of its own
		/// over the main window; the window becomes curSubForm and its screen is returned.
		/// </summary>
		public UIFunctionFormView loadCurrentModal(string a_function_name)
		{
			UIMainForm l_main = UIMainForm.activeMainForm;
			ToolStripItem l_item = findFunctionItem(l_main.MainMenuStrip.Items, a_function_name);
			if (l_item == null)
			{
				throw new UnauthorizedAccessException(lib.info.ClientInfo.msg("Msg.NoFunctionAccess", a_function_name));
			}
			UIFunctionFormView l_view = l_main.getFunctionObject(l_item.Name);
			UIFunctionForm l_form = UIFunctionForm.createDialog(l_view);
			l_main.showForm(l_form, false);
			curSubForm = l_form;
			return l_view;
		}

		/// <summary>The display name of the user's function: its caption in the main menu.</summary>
		public string getFunctionDisplayName(string a_function_code)
		{
			UIMainForm.activeMainForm.checkFunctionAccess(a_function_code);
			ToolStripItem[] l_found = UIMainForm.activeMainForm.MainMenuStrip.Items.Find(a_function_code, true);
			return l_found.Length > 0 ? l_found[0].Text : a_function_code;
		}

		private static ToolStripItem findFunctionItem(ToolStripItemCollection a_items, string a_caption)
		{
			foreach (ToolStripItem l_item in a_items)
			{
				ToolStripMenuItem l_menu = l_item as ToolStripMenuItem;
				if (l_menu != null && l_menu.DropDownItems.Count > 0)
				{
					ToolStripItem l_found = findFunctionItem(l_menu.DropDownItems, a_caption);
					if (l_found != null)
					{
						return l_found;
					}
				}
				else if (l_item.Text == a_caption && !String.IsNullOrEmpty(l_item.Name))
				{
					return l_item;
				}
			}
			return null;
		}
	}
}
