using System;
using System.Windows.Forms;

using lib.ui.form;
using lib.ui.appform;
using lib.data;

namespace obmeno.ui
{
	/// <summary>
	/// Screen for one account executive with many groups; it has the same button layout as
	/// ViewAEGroupMultiAE.
	/// </summary>
	public class ViewAEMultiGroup : UIControlFormView
	{
		public ViewAEMultiGroup()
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
			this.uiButton2.Text = "Add Grp";
			// 
			// UIFlowLayout
			//
			this.UIFlowLayout.SetFlowBreak(((System.Windows.Forms.Control)(this.uiButton2)), true);
			//
			// uiButton2 Events
			//
			this.uiButton2.Click += new EventHandler(this.btnAddGroup_Click);

		}
		#endregion

		/// <summary>
		/// Click is wired to btnAddGroup_Click in InitializeComponent.
		/// </summary>
		private UIButton uiButton2;

		private void uiButton2_Click(object sender, EventArgs e)
		{
		}

		private void btnAddGroup_Click(object sender, EventArgs e)
		{
		}


	} //end class ViewAEMultiGroup
} //end namespace
