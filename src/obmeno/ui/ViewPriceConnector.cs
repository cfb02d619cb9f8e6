#pragma warning disable 1591

namespace obmeno.ui
{
	/// <summary>
	/// Empty designer shell; the only owned resource is the components container created in
	/// InitializeComponent.
	/// </summary>
	public class ViewPriceConnector : lib.ui.appform.UIControlFormView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed pass releases the container; components stays null until
			// InitializeComponent runs.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Always called last, so base cleanup runs even when no container exists.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

#pragma warning restore 1591
