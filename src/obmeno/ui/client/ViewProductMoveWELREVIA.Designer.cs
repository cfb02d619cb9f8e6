namespace obmeno.ui.client
{
	public partial class ViewProductMoveWELREVIA
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected  override  void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            //
            // mts.ui.client.ViewProductMoveWELREVIA
            //
            this.Name = "ViewProductMoveWELREVIA";
            this.ShowInTaskbar = false;
            this.Text = "ViewProductMoveWELREVIA";
		}
		#endregion
	#endregion
    }
}
