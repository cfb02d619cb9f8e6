namespace obmeno.control {
	using lib.common;
	using lib.ui;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui.control;
	public class TextBoxDocument : UICombo {
		private System.ComponentModel.Container components = null;
		public TextBoxDocument() : base() {
			init();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		private void init() {
		}

		
		/// <summary>
		/// Always DOCUMENT, also for code holding a UICombo reference.
		/// </summary>
		[DefaultValueAttribute("DOCUMENT")]
		public override string lookupKey {
			get {
				return (COMBO_KEY.DOCUMENT);
			}		
			set{
			}
		}
	}
}
