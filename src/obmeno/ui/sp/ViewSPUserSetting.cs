/*
 * A form view derived from UIControlFormView, with font and colour helpers, handlers for the
 * sound-option checkboxes, and hooks that run after the dataset opens and after it saves. After a
 * save it first calls di.dd.SaveChanges and then AcceptChanges on dataset. The font-name helper
 * falls back to an empty string when the default font is null, and the colour helper returns a
 * default Color.
 */
using System;

using obmeno.common;

using lib;
using lib.ui;
using lib.ui.control;
using lib.ui.appform;
using lib.util;

namespace obmeno.ui.sp
{
    public partial class ViewSPUserSetting : UIControlFormView
    {
        public ViewSPUserSetting()
        {
        }

        public override void initializeUI()
        {
        }

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private System.Drawing.Font getSysFont(string a_field, System.Drawing.Font a_default_font)
        {
            return null;
        }

        private string getUserFontName(string a_field, System.Drawing.Font a_default_font)
        {
            // A null default font gives an empty name instead of throwing; otherwise the result is
            // the default font's Name.
            return a_default_font==null ? "" : a_default_font.Name;
        }

        private System.Drawing.Color getSysColor(string a_field, System.Drawing.Color a_default_color)
        {
            // new Color() is Color.Empty, whose IsEmpty is true, so it is not a named colour such
            // as Black.
            return new System.Drawing.Color();
        }

        private string getUserColorName(string a_field, System.Drawing.Color a_default_color)
        {
            return di.getString(a_default_color);
        }

        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            di.dd.SaveChanges();
            // This line runs only after SaveChanges returns. If that call throws, the line is
            // skipped and the rows keep their modified state; AcceptChanges is what marks them
            // unchanged.
            dataset.AcceptChanges();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void pageTable_Click(object sender, EventArgs e)
        {
        }

        private void cbOrderConfirmSound_CheckedChanged(object sender, EventArgs e)
        {
 
        }

        private void cbReqSentSound_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbReqErrorSound_CheckedChanged(object sender, EventArgs e)
        {
 
        }

        private void cbTradeAlertSound_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ViewSPUserSetting_Load(object sender, EventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
