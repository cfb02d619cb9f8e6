using System;
using System.Drawing;
using System.Windows.Forms;
using lib.dal;
using lib.ui.control;

namespace lib.common
{
	/// <summary>
	/// The dialog that shows a lookup view (showView) with OK and Close under it; its DialogResult
	/// tells how it was closed.
	/// </summary>
	public class ViewLookupShell : Form
	{
		private Panel panelButtons;
		private Button btnOK;
		private Button btnClose;

		public ViewLookupShell()
		{
			InitializeComponent();
		}

		/// <summary>Shows a_view in the dialog, owned by a_owner, until it is closed.</summary>
		public DialogResult showView(IWin32Window a_owner, UIView a_view)
		{
			this.ClientSize = new Size(a_view.Width, a_view.Height + this.panelButtons.Height);
			a_view.Dock = DockStyle.Fill;
			this.Controls.Add(a_view);
			a_view.BringToFront();
			if (!a_view.isInitialized)
			{
				a_view.ensureInitialized();
			}
			try
			{
				return (a_owner == null) ? this.ShowDialog() : this.ShowDialog(a_owner);
			}
			finally
			{
				this.Controls.Remove(a_view);
			}
		}

		private void InitializeComponent()
		{
			this.panelButtons = new Panel();
			this.btnOK = new Button();
			this.btnClose = new Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnClose);
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Height = 32;
			this.panelButtons.Name = "panelButtons";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(238, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = StringResources.STR_BUTTON_OK;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(319, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.Text = StringResources.STR_BUTTON_CLOSE;
			// 
			// ViewLookupShell
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(400, 320);
			this.Controls.Add(this.panelButtons);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewLookupShell";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Lookup";
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
