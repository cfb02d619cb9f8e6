/*
 * Builds a form view with two child list views, bracketing their grid data-source setup in
 * BeginInit and EndInit calls, ended in reverse order, while layout is suspended.
 */
using System.Windows.Forms;

using lib.ui.form;
using lib.ui.appform;

namespace obmeno.ui
{
	public partial class ViewAEGroup : UIControlFormView
	{
		public ViewAEGroup()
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
			this.uiChildListItemView1 = new UIChildListItemView();
			this.uiChildListItemView2 = new UIChildListItemView();

			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView1.GridData.DataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView1.Grid.DataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView2.Grid.DataSource)).BeginInit();
			this.SuspendLayout();
			// 
			// init
			// 
			this.Name = "ViewAE";
			this.Text = "AE";
	
			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView2.Grid.DataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView1.Grid.DataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiChildListItemView1.GridData.DataSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	} //end class ViewAEGroup
} //end namespace
