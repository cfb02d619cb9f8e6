/*
 * Order entry view that rejects any order for desk "5321" before it is sent. It also hooks the
 * form's load and window-style events when constructed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.util;
using lib.util.financial;
using mts.core;
using obmeno.order;
using Janus.Windows.GridEX;
using lib.client.message;				// SendHandler
using lib.ui.appform;
using lib.core.LocalSetting;
using bsmart.common;
using lib.data;
using lib.ui.form;
using obmeno.common;
using mts.core.SequenceMotor;
using mts.core.global;
using lib.net;
using lib.core.catalog;

namespace obmeno.ui
{
	public class ViewOrderInputGlobal1 : ViewOrderInputAll
	{		
		public ViewOrderInputGlobal1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            win.form.Load += new EventHandler(form_Load);
            win.form.LoadWindowStyle += new EventHandler(form_LoadWindowStyle);
		}

		protected override void sendOrderBefore(OrderInputInfo a_info)
		{
			// Only the exact desk text "5321" is blocked, since the comparison is case- and
			// space-sensitive. A null desk makes the Equals call throw. A match shows a red
			// message, sets cancel and returns.
			if(a_info.dosOrder.desk.Equals("5321"))
			{
				win.mw.setMsgPanelRedMsg("Order sending cannot use Desk ID = 5321");
				cancel = true;
				return;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewOrderInputGlobal1
			// 
			this.Name = "ViewOrderInputGlobal1";
			this.ResumeLayout(false);

		}
		#endregion
    }
}
