/*
 * Keeps all the behaviour of ViewFundOrderAmend: its constructor adds no setup, Dispose only
 * passes to the base, and InitializeComponent sets only the control name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lib.data;
using lib.util;
using lib.dao;
using lib.ui.control;
using lib.ui.form;
using lib.misc;
using mts.misc;
using mts.network;
using fcs.misc;
using r3.fe.webservice.lormeno;
using mts.fund;

namespace obmeno.ui
{
	public class ViewFundOrderUpdate : ViewFundOrderAmend
	{
		public ViewFundOrderUpdate() {
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// ViewVcmEditPanelExtension
			// 
			this.Name = "ViewVcmEditPanelExtension";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
