namespace obmeno.ui.client.dalbevan
{
	public partial class ViewClientTradeSummary
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView treeCaccBuySell;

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
			this.treeCaccBuySell = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			//
			// treeCaccBuySell
			//
			this.treeCaccBuySell.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeCaccBuySell.Name = "treeCaccBuySell";
			this.Controls.Add(this.treeCaccBuySell);
			this.Name = "ViewClientTradeSummary";
			this.ResumeLayout(false);
		}
		#endregion
	#endregion
    }
}
