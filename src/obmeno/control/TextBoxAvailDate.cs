using lib.common.us;
using lib.ui;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.control {
	/// <summary>
	/// Date picker for availability dates; all behaviour comes from the base picker.
	/// </summary>
	public class TextBoxAvailDate : UIDateTimePicker {
		private System.ComponentModel.Container components = null;
		public TextBoxAvailDate() : base() {
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Container is disposed only on an explicit dispose, not from a finalizer.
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
		public override void initializeUI() {
			base.initializeUI();
		}
	}
}
