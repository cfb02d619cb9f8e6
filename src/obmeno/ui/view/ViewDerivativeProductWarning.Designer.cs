using System.Windows.Forms;

namespace obmeno.ui.view
{
	/// <summary>
	/// The controls of the derivative product warning: the disclosure page over the box that lets the
	/// user go on without it.
	/// </summary>
	public partial class ViewDerivativeProductWarning
	{
		#region controls (created in initializeControls)
		private WebBrowser uiBrowser;
		private CheckBox cbIgnore;
		#endregion

		private void initializeControls()
		{
			this.uiBrowser = new WebBrowser();
			this.cbIgnore = new CheckBox();
			this.uiBrowser.Name = "uiBrowser";
			this.uiBrowser.Dock = DockStyle.Fill;
			this.uiBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.uiBrowser_Navigated);
			this.cbIgnore.Name = "cbIgnore";
			this.cbIgnore.Text = "Do not show this warning again";
			this.cbIgnore.AutoSize = true;
			this.cbIgnore.Dock = DockStyle.Bottom;
			this.cbIgnore.CheckedChanged += new System.EventHandler(this.cbIgnore_CheckedChanged);
			this.Controls.Add(this.uiBrowser);
			this.Controls.Add(this.cbIgnore);
		}
	}
}
