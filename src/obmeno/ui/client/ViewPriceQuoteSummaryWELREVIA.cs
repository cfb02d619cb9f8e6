/*
 * Adds a function form view built on UIFunctionFormView whose constructor only applies the
 * designer settings. Its event handlers and setting hooks leave the form unchanged. Its static
 * index lookups return null, the overload with an out parameter also reports a nominal of zero,
 * and getMiscSettings returns null, so any caller of these members gets no data back.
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
	/// Summary description for ViewPriceQuoteSummaryWELREVIA.
	/// </summary>
	public partial class ViewPriceQuoteSummaryWELREVIA : lib.ui.form.UIFunctionFormView
	{
        #region Constructors (1)

        public ViewPriceQuoteSummaryWELREVIA()
        {
            // Sets the form name and caption and keeps the window off the taskbar.
            InitializeComponent();
        }

        #endregion //Constructors 

        #region Private Methods (13)

        private void btnBrowse_Click(object sender, EventArgs e)
        {
        }

        private void saveFiles()
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null whatever codes and image name are passed.
        /// </summary>
        public static string getIndexFromGoogle(string a_google_code, string a_index_code, string a_index_name,string a_gif_name)
        {
            return null;
        }

        /// <summary>
        /// Same lookup with an extra out value: callers receive null as the result and 0 as the
        /// nominal.
        /// </summary>
        public static string getIndexFromGoogle(string a_google_code, string a_index_code, string a_index_name,string a_gif_name,out decimal l_nominal)
        {
            // C# requires an out parameter to be assigned before the method returns, so the
            // nominal is set to zero here.
            l_nominal = 0m;
            return null;
        }

        public static string getIndex(string a_index, int a_decimal, string a_gif_name)
        {
            return null;
        }
        #endregion

        #region  interface routines (8) 


		private void ViewPriceQuoteSummaryWELREVIA_BeforeExit(object sender,System.ComponentModel.CancelEventArgs e)
		{
		}


		public override void initializeUI() 
		{
		}


		private void ViewPriceQuoteSummaryWELREVIA_Load(object sender, System.EventArgs e)
		{
		

        }


		private void btnSave_Click(object sender, System.EventArgs e)
		{
		}


		private void lblStatus_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Returns null, so whatever stores this form's settings gets no setting string from it.
		/// </summary>
		public override String getMiscSettings() 
		{
			return null;
		}

        public override void setMiscSettings(string a_setting)
        {
        }

        #endregion

	}
}
