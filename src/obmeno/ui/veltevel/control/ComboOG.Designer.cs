namespace obmeno.ui.veltevel.control {
    public partial class ComboOG {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public bool UseTextAntialiasing { get; set; }

		public System.Drawing.Color AntialiasingBackColor { get; set; }

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
    }
}
