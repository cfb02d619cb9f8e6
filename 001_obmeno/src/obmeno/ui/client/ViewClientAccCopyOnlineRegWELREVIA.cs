using System;

using lib.ui;
using lib.client;
using lib.core;
using lib.util;
using lib.ui.control;

namespace obmeno.ui.client
{
	public partial class ViewClientAccCopyOnlineRegWELREVIA : UIView
	{
		/// <summary>
		/// Screen for copying an online registration into a client account; OK, Cancel and Preview
		/// each have their own handler.
		/// </summary>
		public ViewClientAccCopyOnlineRegWELREVIA() : base()
		{
			// The designer controls must exist before their Click events are wired below.
			InitializeComponent();

			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnPreview.Click += new EventHandler(btnPreview_Click);
		}

		#region - Class -
		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
