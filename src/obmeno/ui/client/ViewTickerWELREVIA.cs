/*
 * Adds a function form view on UIFunctionFormView whose constructor applies only the designer
 * settings: name, caption, and kept off the taskbar. Its handlers and setting hooks leave the form
 * unchanged, and getMiscSettings returns null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.message;
using lib.util;
using lib.ui;
using lib.ui.control;

using mts.message;
using mts.product;
using mts.client;
using mts.quote;
using javaswing.ui.env;


namespace obmeno.ui.client
{
	/// <summary>
	/// Summary description for ViewTickerWELREVIA.
	/// </summary>
	public partial class ViewTickerWELREVIA : lib.ui.form.UIFunctionFormView
	{
        #region Constructors (1)

        public ViewTickerWELREVIA()
        {
            // Sets the form name and caption and hides the window from the taskbar.
            InitializeComponent();
        }

        #endregion //Constructors 

        #region Private Methods (5)

        private void btnSave_Click(object sender, System.EventArgs e)
        {
        }

        private void saveFiles()
        {
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }
        #endregion

        #region  interface routines (11) 
		private void ViewTickerWELREVIA_BeforeExit(object sender,System.ComponentModel.CancelEventArgs e)
		{
		}


		public override void initializeUI() 
		{
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{


		}


		private void ViewTickerWELREVIA_Load(object sender, System.EventArgs e)
		{
		

        }


		/// <summary>
		/// Returns null, so whatever persists this form's settings receives no setting string.
		/// </summary>
		public override String getMiscSettings() 
		{
			return null;
		}

        public override void setMiscSettings(string a_setting)
        {
        }


		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
