/*
 * A user settings view on ViewUserBase with an empty designer setup and an empty initializeUI
 * override, so the base initializeUI does not run; Dispose frees the designer components and then
 * calls the base.
 */
using System.Windows.Forms;
using lib.ui.menu;
using lib.util;
using lib.common;
using lib.client;
using lib.ui;
using lib.core;
using obmeno.pricefeed;
using lib.ui.form;
using lib.ui.data;
using lib.ui.dialog;
using lib.ui.grid;
using lib.ui.appform;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace obmeno.ui {
	public partial class ViewUserSetting : ViewUserBase {
		public ViewUserSetting() {
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
		}

		public override void initializeUI() {
		}
	}
}
