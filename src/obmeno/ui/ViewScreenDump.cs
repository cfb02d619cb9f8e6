/*
 * A Windows Forms view built on UIFunctionFormView whose constructor only runs the designer's
 * InitializeComponent. The rest is button handlers plus public helpers such as printScreen,
 * fillDataToClientAllScreen and wait, grouped in regions; fillDataToClientAllScreen writes a
 * constant line through LUtility.writeLogWithoutDate.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.core;
using lib.common;
using lib.util;
using lib.data;
using lib.printing;
using lib.ui;
using lib.ui.form;
using lib.client;

using obmeno.common;

using SnippetHook;
using Microsoft.Win32;

using System.Drawing.Imaging;

using Dapfor.Net;

namespace obmeno.ui
{
	public partial class ViewScreenDump : UIFunctionFormView
	{
		public ViewScreenDump()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
                
           
		}

		#region SnipHook

        
        private void btnPath_Click(object sender, EventArgs e)
        {
            
        }

        
        private void btnSend_Click(object sender, EventArgs e)
        {
            
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }

        private void btnDump_Click(object sender, EventArgs e)
        {
           
        }

        public void fillDataToClientAllScreen(Control a_control, int a_form_grp,
                string a_client_acc)
        {
          // The text is fixed, so a_control, a_form_grp and a_client_acc never appear in the log,
          // and calls for different accounts leave identical lines.
          LUtility.writeLogWithoutDate("lib/ui/controlbar/ViewProductFinder.cs", 0, " 12 lib/ui/controlbar/ViewProductFinder.cs fillDataToClientAllScreen");
        }

		
		private void btnRec1_Click(object sender, EventArgs e)
		{
            
		}


		#endregion

		#region 

		private void btnRec2_Click(object sender, EventArgs e)
		{
            
		}

		private void parseFile(DataTable a_table, string filename)
		{
           
		}

		

		private void btnLoadFile_Click(object sender, EventArgs e)
		{

           
		}

        public void printScreen(string acc, string path)
        {
           
        }
        /// <summary>
        /// milliseconds is an int, so the longest wait it can express is int.MaxValue milliseconds,
        /// about 24.8 days.
        /// </summary>
        public void wait(int milliseconds)
        {
            
        }
		#endregion

	}
}
