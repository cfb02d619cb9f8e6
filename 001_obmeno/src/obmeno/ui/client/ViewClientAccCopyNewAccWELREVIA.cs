using System;

using lib.ui;
using lib.client;
using lib.core;
using lib.util;
using lib.ui.control;

namespace obmeno.ui.client
{
	public partial class ViewClientAccCopyNewAccWELREVIA : UIView
	{
		/// <summary>
		/// Screen for copying an account into a new account; it offers OK and Cancel only, with no
		/// preview.
		/// </summary>
		public ViewClientAccCopyNewAccWELREVIA()
			: base()
		{
			// This runs first so that btnOK and btnCancel exist before they are wired.
			InitializeComponent();

			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}

		#region - Class -
		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, EventArgs e)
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
