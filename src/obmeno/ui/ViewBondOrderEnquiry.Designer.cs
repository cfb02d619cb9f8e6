namespace obmeno.ui
{
	partial class ViewBondOrderEnquiry
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private lib.streaming.BroadcastSender broadcast_sender;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.broadcast_sender = new lib.streaming.BroadcastSender(this.components);
			this.SuspendLayout();
			// 
			// ViewBondOrderEnquiry
			// 
			this.Name = "ViewBondOrderEnquiry";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
