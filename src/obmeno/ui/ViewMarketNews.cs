/*
 * A market news view built on UIView. Its constructor and Dispose only delegate to an empty
 * InitializeComponent and the base class, and showForm returns DialogResult.OK.
 */
#region USING =========================================================
using System;
using System.Windows.Forms;

using mts.client;
using lib.ui.control;
using lib.client;
#endregion ========================================================USING
namespace obmeno.ui
{
	public class ViewMarketNews : UIView
	{
		public ViewMarketNews()
			: base()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) 
		{
            base.Dispose( disposing );
		}
        #region Component Designer generated code
        private void InitializeComponent()
        {
           
        }
        #endregion

        /// <summary>
        /// Ignores its window, source, header and message arguments and returns DialogResult.OK
        /// without displaying anything.
        /// </summary>
        public DialogResult showForm(IWin32Window a_window, string a_src, string a_header, string a_msg)
        {
            return DialogResult.OK;
        }

        /// <summary>
        /// The exit button and disclaimer link handlers have empty bodies.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
        }
        private void linkDisclaimer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

    }
}
