using System;
using System.Windows.Forms;

using lib.ui.form;
using lib.ui.appform;

namespace obmeno.ui
{
	/// <summary>
	/// Screen for one group with many account executives; only an Add Grp button is wired so far.
	/// </summary>
	public class ViewAEGroupMultiAE : UIControlFormView
	{
		public ViewAEGroupMultiAE()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiButton2 = new UIButton();

			// 
			// init
			// 
			this.Name = "ViewAE";
			this.Text = "AE";
			
			// button
			this.uiButton2.Text = "Add Grp";
			this.uiButton2.Click += new EventHandler(this.btnAddGroup_Click);
		
			// 
			// UIFlowLayout
			//
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.uiButton2)), true);

		}
		#endregion

		/// <summary>
		/// The Add Grp button is wired to btnAddGroup_Click, not to uiButton2_Click.
		/// </summary>
		private UIButton uiButton2;

		private void uiButton2_Click(object sender, EventArgs e)
		{
		}

		private void btnAddGroup_Click(object sender, EventArgs e)
		{

		}
	} //end class ViewAEGroupMultiAE
} //end namespace
