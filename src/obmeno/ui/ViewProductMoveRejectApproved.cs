#pragma warning disable 1591

namespace obmeno.ui
{
	/// <summary>
	/// Adds nothing over ViewProductMoveApproval except its own components container.
	/// </summary>
	public class ViewProductMoveRejectApproved : obmeno.ui.ViewProductMoveApproval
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
			// The container is released only when disposing and after InitializeComponent has
			// created it.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base dispose still runs on the finalizer path, after this class's container is gone.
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
