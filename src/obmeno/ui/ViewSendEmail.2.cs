/*
 * A send-email form built on UIViewSendEmail that overrides its refreshData, sendEmail and
 * previewEmail hooks; the constructor runs InitializeComponent and then this class's private init,
 * in that order.
 */
using System.ComponentModel;
using System.Windows.Forms;

using lib.core;
using lib.common;
using lib.ui;
using lib.util;
using lib.mail;
using lib.data;
using lib.ui.appform;

using obmeno.ui;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for SendEmail.
	/// </summary>
	public partial class ViewSendEmail : UIViewSendEmail
	{
		public ViewSendEmail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			init();
                
           
		}

		private void init()
		{
           
        }

		protected override void refreshData()
		{
            
           
           
		}

		protected override void sendEmail()
		{
            
            
             
		}

		protected override void previewEmail()
		{
            
		}
	}
}
