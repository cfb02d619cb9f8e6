/*
 * Client account information view built on ViewClientAccInfo. Its constructor runs the base
 * constructor and then its own InitializeComponent. It also overrides the other-info button
 * handler and retrieveClientAcc with bodies of its own, and the base class's versions of these are
 * not called.
 */
using System;

using lib.ui;
using lib.util;
using lib.client;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.control;

namespace obmeno.ui.client
{
	public class ViewClientAccInfoEVRERO : ViewClientAccInfo
	{
		public ViewClientAccInfoEVRERO()
			: base()
		{
			// By C# constructor order, this runs only after the base constructor has finished.
			InitializeComponent();
		}

		#region - Class -
		//SSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSS
		//S  Other Info
		//SSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSS
		protected override void btnOtherInfo_Click(object sender, EventArgs e)
		{
		}

		//SSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSS
		//S  override Function
		//SSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSSS
		public override void retrieveClientAcc(string a_cacc_id)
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
