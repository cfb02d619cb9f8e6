using System;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;

namespace lib.ui.form
{
	/// <summary>
	/// The host form of a screen (a UIView): a window of the main form (createForm) or a dialog (createDialog).
	/// The view fills the client area; the form takes the view's size and window settings.
	/// </summary>
	public class UIForm : Form
	{
		protected UIView m_view;
		protected Panel m_viewPanel = new Panel();

		public UIForm()
		{
			m_viewPanel.Dock = DockStyle.Fill;
			Controls.Add(m_viewPanel);
		}

		/// <summary>The screen the form shows.</summary>
		public UIView view
		{
			get { return m_view; }
		}

		#region factories
		/// <summary>A window for the main form (see UIMainForm.showForm).</summary>
		public static UIForm createForm(UIView a_view)
		{
			UIForm l_form = new UIForm();
			l_form.setView(a_view, false);
			return l_form;
		}

		/// <summary>A dialog around the view, in the middle of its owner.</summary>
		public static UIForm createDialog(UIView a_view)
		{
			UIForm l_form = new UIForm();
			l_form.setView(a_view, true);
			return l_form;
		}

		/// <summary>A dialog around the view, its top left corner at the screen point given.</summary>
		public static UIForm createDialog(UIView a_view, int a_x, int a_y)
		{
			UIForm l_form = createDialog(a_view);
			l_form.StartPosition = FormStartPosition.Manual;
			l_form.Location = new Point(a_x, a_y);
			return l_form;
		}
		#endregion

		/// <summary>Puts the view in the form and takes its window settings.</summary>
		protected virtual void setView(UIView a_view, bool a_dialog)
		{
			m_view = a_view;
			// Set up before it goes into the hidden form: its buttons can still be pressed (PerformClick) there.
			a_view.ensureInitialized();
			Size l_size = a_view.Size;
			a_view.Dock = DockStyle.Fill;
			m_viewPanel.Controls.Add(a_view);
			if (a_dialog)
			{
				FormBorderStyle = a_view.FormBorderStyle == FormBorderStyle.Sizable ? FormBorderStyle.FixedDialog : a_view.FormBorderStyle;
				MinimizeBox = false;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;
			}
			a_view.applyFormSettings(this);
			if (a_dialog && a_view.StartPosition == FormStartPosition.WindowsDefaultLocation)
			{
				StartPosition = FormStartPosition.CenterParent;
			}
			ClientSize = new Size(l_size.Width, l_size.Height + getExtraHeight());
		}

		/// <summary>Height the form adds above the view (the toolbar of UIFunctionForm).</summary>
		protected virtual int getExtraHeight()
		{
			return 0;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (m_view != null)
			{
				m_view.Focus();
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (m_view != null && Modal)
			{
				m_view.DialogResult = DialogResult;
			}
		}
	}
}
