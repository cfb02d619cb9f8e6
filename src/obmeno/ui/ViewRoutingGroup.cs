#pragma warning disable 1591

namespace obmeno.ui
{
	/// <summary>
	/// Designer shell over UIControlFormView; owns only the components container.
	/// </summary>
	public class ViewRoutingGroup : lib.ui.appform.UIControlFormView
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
			// Skips the container when null, which holds until InitializeComponent has run.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base cleanup runs on both paths, after this class's container is released.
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
