/*
 * Declares a quantity-selection view derived from UIView that raises QtySelected. Its partial
 * designer half builds the check buttons, labels and the edit context menu, and wires them to the
 * click, mouse-click, checked-changed and menu handlers declared here.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using lib.ui;
using lib.ui.control;

namespace obmeno.control {
	public partial class ViewQtySelect : UIView {
		public event EventHandler QtySelected;

		public ViewQtySelect() {
			// Designer setup runs first, so every control already exists when init is called.
			InitializeComponent();
			init();
		}

		void init() {
		}

		public override void initializeUI() {
		}

		void changeLabel() {
		}

		public Decimal[] getQtys() {
			return null;
		}

		public void setQty(Decimal[] a_qty) {
		}

		public Decimal getQty() {
			return -1;
		}

		private void rb_Click(object sender, EventArgs e) {
		}

		private void rb_MouseClick(object sender, MouseEventArgs e) {
		}

		private void rb_CheckedChanged(object sender, EventArgs e) {
		}

		private void fireQtySelected(EventArgs e) {
		}

		private void menuEdit_Click(object sender, EventArgs e) {
		}

		private void btnEditToolStripMenuItem_Click(object sender, EventArgs e) {
		}




		private void debugOut(object a_msg, params object[] a_param) {
			// Writes the current time as HH:mm:ss.fff, then a_msg; a_param is not used in the
			// output.
			Debug.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, a_msg);
		}
	}
}
