/*
 * Account signature enquiry view. initializeUI fills the account box from the "CACC" config entry
 * and wires both the find button and the Enter key. Both routes send the account value to the
 * signature enquiry, and both skip it when the value is null or empty.
 */
using System;
using System.Windows.Forms;

using lib.data;
using lib.util;
using lib.@event;
using lib.common;
using lib.common.control;
using lib.common.constant;
using lib.common.command;
using lib.bizlet;
using lib.common.dialog;
using lib.security;

using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.ui.document;
using lib.ui.message;
using lib.ui.onepiece;

using obmeno.common;
using obmeno.common.constant;
using obmeno.order.choice;
using obmeno.order.core;
using obmeno.order.dataset;
using obmeno.ui.appform;
using obmeno.ui.control;
using obmeno.ui.dialog;
using obmeno.ui.math;

using Janus.Data.Dapfor;

namespace obmeno.ui.client
{
	/// <summary>
	/// ViewClientAccSignatureEnq 的摘要说明。
	/// </summary>
	public partial class ViewClientAccSignatureEnqWELREVIA : UIFunctionFormView
	{
		//#####################################################################
		//  构造函数
		//#####################################################################
		public ViewClientAccSignatureEnqWELREVIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// ViewClass初始化
		/// </summary>
		public override void initializeUI()
		{
			// The direct cast throws if the config value is not a string, while a null value
			// leaves the box with null text.
			this.txtCacc.Text = (string)this.getConfig("CACC");
			this.btnFind.Click += new EventHandler(this.btnFind_Click);
			this.txtCacc.KeyDown += new KeyEventHandler(this.txtCacc_KeyDown);
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			// Convert.ToString turns null into an empty string, so an empty box and a null value
			// are both skipped.
			if (!string.IsNullOrEmpty(Convert.ToString(this.txtCacc.Value)))
				EibAppHelper.signatureEnq((string)this.txtCacc.Value);
		}

		private void txtCacc_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so only a plain Enter triggers the enquiry and
			// Shift+Enter does not.
			if (e.KeyData.Equals(Keys.Return))
			{
				if (!string.IsNullOrEmpty(Convert.ToString(this.txtCacc.Value)))
					EibAppHelper.signatureEnq((string)this.txtCacc.Value);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.initializeControls();
		}
		#endregion
	}
}
