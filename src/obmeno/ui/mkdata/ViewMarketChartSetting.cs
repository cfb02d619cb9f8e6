/*
 * A market-chart settings form built on ViewMarketChartMaster. It can be created with no arguments
 * or from a List<MDChartSettingValue>, and it exposes ThemeCode and UpDownColor as values that are
 * read-only after construction. Its other members are private handlers with the standard WinForms
 * (object sender, EventArgs e) signature, plus overrides of initializeUI and Dispose that hook
 * into the base class's lifecycle.
 */
using lib.id;
using lib.info;
using lib.ui;
using lib.ui.db;
using lib.ui.form;
using obmeno.info;
using obmeno.pricefeed.Pelvodex;
using obmeno.pricefeed.Class;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.mkdata
{
    public class ViewMarketChartSetting : ViewMarketChartMaster

    {
        #region Public Properties

        /// <summary>
        /// Get-only auto-property, so it can be assigned only in a constructor or initializer of
        /// this class; callers see a value fixed once the form exists.
        /// </summary>
        public string ThemeCode { get; }
        public string UpDownColor { get; }

        public ViewMarketChartSetting()
        {
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Overload that takes the latest chart setting values as a list of MDChartSettingValue,
        /// next to the parameterless constructor above.
        /// </summary>
        public ViewMarketChartSetting(List<MDChartSettingValue> latestSetting)
        {
        }
        #endregion

        #region Events
        private void ViewMarketDataSetting_Load(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {
        }

        
        private void selectTab_Click(object sender, EventArgs e)
        {

        }
        private void resetset(string tag, string colorCode)
        {
     
        }
        #region ====================== bottomButtonEvent =====================
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
          
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
           
        }

        #endregion

        /// <summary>
        /// With params, callers may pass any number of extra arguments after a_msg; with none,
        /// a_param is an empty array rather than null.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        #region ================= Risk Rule Button ===============

        private void uiPictureBox2_Click(object sender, EventArgs e)
        {
           
        }

        private void uiPictureBox3_Click(object sender, EventArgs e)
        {

        }

        private void uiPictureBox5_Click(object sender, EventArgs e)
        {

        }



        private void uiRoundButton1_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        /// <summary>
        /// Hands both the explicit-dispose path (disposing true) and the finalizer path (disposing
        /// false) to the base class, so resources the base holds are released either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
