/*
 * Declares a UIFunctionFormView subclass with a nested public Setting class. It has handlers for
 * toolbar actions, a timer and grid row loading, plus overrides of initializeUI and of the
 * misc-settings get and set pair.
 */
using System;
using System.Windows.Forms;
using lib.common;
using lib.idx;
using lib.ui.appform;
using lib.ui.form;
using lib.ui.appform.grid;
using obmeno.common;
using Janus.Windows.GridEX;
using lib.ui.appform.util;
using lib.ui.idx;
using lib.ui;
using lib.client;

namespace obmeno.ui
{
    public class ViewClOrderAmendJournal : UIFunctionFormView
    {
        /// <summary>
        /// Because it is public and nested, outside code refers to it as
        /// ViewClOrderAmendJournal.Setting. It has only a parameterless constructor.
        /// </summary>
        public class Setting
        {
            public Setting()
            {
            }
        }

        public ViewClOrderAmendJournal() : base()
        {
        }

        public override void initializeUI()
        {
        }

        #region -- button event --

        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        #endregion

        #region -- event handler --



        private void timer_Tick(object sender, EventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// Always returns null, so this view hands back no misc-settings string, whatever
        /// setMiscSettings was given.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        public override void setMiscSettings(string a_setting)
        {
        }

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }


        private void taskFilter_ActionPerformed(object sender, EventArgs e)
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
