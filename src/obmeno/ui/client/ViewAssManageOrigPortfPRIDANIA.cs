/*
 * Account opening-asset maintenance form view with no behaviour of its own beyond designer set-up
 * and disposal. All of its features come from UIControlFormView.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Extension;

using lib.util;
using lib.data;
using lib.bizlet;
using lib.ui.onepiece;
using lib.common;
using lib.common.constant;
using lib.common.control;
using lib.common.dialog;
using lib.common.form;
using lib.common.renderer;
using lib.@event;
using lib.ui.appform;
using obmeno.common;
using obmeno.common.constant;
using obmeno.order;
using obmeno.order.Accounting;
using obmeno.ui;
using obmeno.ui.client;
using obmeno.ui.control;
using lib.ui.form;
using obmeno.ui.dialog;
using obmeno.ui.math;
using Janus.Windows.GridEX;

namespace  obmeno.ui.client
{
	/// <summary>
	/// 账户期初资产维护控件
	/// </summary>
	public class ViewAssManageOrigPortfPRIDANIA : UIControlFormView
	{
		public ViewAssManageOrigPortfPRIDANIA()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True only when Dispose is called explicitly, so the owned container is released then
			// and not during finalization.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Holds designer-created components and stays null until something is added, which is why
		/// Dispose checks it first.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
