/*
 * Declares a view with public methods that switch login-id mode (setUserLoginIdMode,
 * setFSFTLoginIdMode), turn off mobile reset and set an id-code input pattern, plus a find-button
 * handler.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.common;
using lib.util;
using lib.@event;
using lib.control;
using lib.column.value;
using Janus.Windows.CalendarCombo;
using lib.client.dao;
using lib.client.bizcommand;
using lib.schema.val;
using lib.schema.enu;
using lib.ui.control;
using lib.ui.type;
using lib.PrintManager;

namespace obmeno.ui
{
	public partial class ViewResetPassword : lib.ui.control.UIView
	{
		public ViewResetPassword()
		{
		}

		public void setUserLoginIdMode()
		{

		}

		public void setFSFTLoginIdMode()
		{

		}

		public void disableMobileReset()
		{
		}

		public void enableIdCodeCheck(String a_id_code_input_pattern)
		{

		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The component container is disposed only when disposing is true; the base class is
		/// called either way.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewResetPassword));
		}
	}
}
