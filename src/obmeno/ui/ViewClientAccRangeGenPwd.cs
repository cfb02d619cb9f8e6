#pragma warning disable 1591

namespace obmeno.ui
{
	/// <summary>
	/// Designer shell over UIFunctionFormView; owns only the components container.
	/// </summary>
	public class ViewClientAccRangeGenPwd : lib.ui.form.UIFunctionFormView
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
			// The container is disposed only on the managed pass and only once it was created.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base dispose runs last, so derived resources are released before base ones.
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
