namespace obmeno.ui
{
	partial class ViewProductIPO2
	{
		private obmeno.ui.view.ViewProductIPOAppDetail grdAppnInputIPO;

		private void InitializeComponent()
		{
			this.grdAppnInputIPO = new obmeno.ui.view.ViewProductIPOAppDetail();
			this.SuspendLayout();
			// 
			// grdAppnInputIPO
			// 
			this.grdAppnInputIPO.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdAppnInputIPO.Name = "grdAppnInputIPO";
			this.grdAppnInputIPO.Size = new System.Drawing.Size(732, 160);
			this.grdAppnInputIPO.TabIndex = 90;
			// 
			// ViewProductIPO2
			// 
			this.Controls.Add(this.grdAppnInputIPO);
			this.Name = "ViewProductIPO2";
			this.ResumeLayout(false);
		}
	}
}
