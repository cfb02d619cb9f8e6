using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.util;

namespace lib.ui.form
{
	/// <summary>
	/// A task of a screen (New, Save, Refresh ...): the host form shows it as a toolbar button, a short-cut key
	/// runs it, and it may also be tied to a button of the screen. Running it raises ActionPerformed.
	/// </summary>
	[ToolboxItem(false)]
	public class UITaskAction : Component
	{
		#region fields
		private string m_text = "";
		private string m_toolTipText = "";
		private string m_imageName = "";
		private bool m_enabled = true;
		private bool m_visible = true;
		private bool m_pushed;
		private bool m_showToolBarButton = true;
		private Keys m_shortCutKeyCode = Keys.None;
		private Control m_button;
		private ToolStripButton m_toolBarButton;

		public string GroupName = "";
		public object Tag;
		#endregion

		public event EventHandler ActionPerformed;

		/// <summary>Raised when a property that the toolbar shows changes.</summary>
		public event EventHandler StateChanged;

		public UITaskAction()
		{
		}

		public UITaskAction(IContainer a_container)
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}

		#region properties
		/// <summary>The caption; a leading "=" makes it a message key.</summary>
		public string text
		{
			get { return m_text; }
			set { m_text = value ?? ""; changed(); }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string toolTipText
		{
			get { return m_toolTipText; }
			set { m_toolTipText = value ?? ""; changed(); }
		}

		/// <summary>Name of the toolbar image (the icons are not part of the program, so the button shows its text).</summary>
		public string imageName
		{
			get { return m_imageName; }
			set { m_imageName = value ?? ""; changed(); }
		}

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				m_enabled = value;
				if (m_button != null)
				{
					m_button.Enabled = value;
				}
				changed();
			}
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public bool visible
		{
			get { return m_visible; }
			set { m_visible = value; changed(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		/// <summary>Checked state of a toggle task.</summary>
		public bool pushed
		{
			get { return m_pushed; }
			set { m_pushed = value; changed(); }
		}

		public bool showToolBarButton
		{
			get { return m_showToolBarButton; }
			set { m_showToolBarButton = value; changed(); }
		}

		public Keys shortCutKeyCode
		{
			get { return m_shortCutKeyCode; }
			set { m_shortCutKeyCode = value; changed(); }
		}

		public Keys shortCutKey
		{
			get { return shortCutKeyCode; }
			set { shortCutKeyCode = value; }
		}

		/// <summary>A button of the screen that runs the task when clicked.</summary>
		public Control button
		{
			get { return m_button; }
			set
			{
				if (m_button != null)
				{
					m_button.Click -= button_Click;
				}
				m_button = value;
				if (m_button != null)
				{
					m_button.Enabled = m_enabled;
					m_button.Click += button_Click;
				}
			}
		}

		/// <summary>The toolbar button the host form made for the task, or null.</summary>
		public ToolStripButton toolBarButton
		{
			get { return m_toolBarButton; }
		}
		#endregion

		#region running
		/// <summary>Runs the task when it is enabled.</summary>
		public virtual void performAction()
		{
			if (!m_enabled)
			{
				return;
			}
			EventHandler l_handler = ActionPerformed;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			performAction();
		}
		#endregion

		#region toolbar
		/// <summary>The caption as shown: the message for "=key" texts.</summary>
		public string getDisplayText()
		{
			string l_text = m_text;
			if (Library.isEmpty(l_text))
			{
				l_text = m_toolTipText;
			}
			if (Library.isEmpty(l_text))
			{
				// a task known by its icon alone ("new.ico") is named by the icon's file name
				l_text = System.IO.Path.GetFileNameWithoutExtension(m_imageName);
			}
			return localize(l_text);
		}

		public static string localize(string a_text)
		{
			if (a_text != null && a_text.StartsWith("="))
			{
				return ClientInfo.msg(a_text.Substring(1));
			}
			if (a_text != null && a_text.IndexOf('[') >= 0)
			{
				// "[Btn.Export] [ViewClientPosition.TodayTrades]": each [key] its message
				return Library.getLocalizedString(ClientInfo.CurrentLanguage, a_text);
			}
			return a_text ?? "";
		}

		/// <summary>Makes the toolbar button of the task.</summary>
		public ToolStripButton createToolBarButton()
		{
			m_toolBarButton = new ToolStripButton();
			m_toolBarButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			m_toolBarButton.Click += button_Click;
			updateToolBarButton();
			return m_toolBarButton;
		}

		private void updateToolBarButton()
		{
			if (m_toolBarButton == null)
			{
				return;
			}
			m_toolBarButton.Text = getDisplayText();
			m_toolBarButton.ToolTipText = localize(m_toolTipText);
			m_toolBarButton.Enabled = m_enabled;
			m_toolBarButton.Visible = m_visible && m_showToolBarButton;
			m_toolBarButton.Checked = m_pushed;
		}

		private void changed()
		{
			updateToolBarButton();
			EventHandler l_handler = StateChanged;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				button = null;
			}
			base.Dispose(disposing);
		}
	}
}
