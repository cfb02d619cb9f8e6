/*
 * Adds a function form view for product position summary on UIFunctionFormView. The designer setup
 * adds no controls. The refresh and export toolbar handlers are virtual so derived screens can
 * replace them. getMiscSettings returns null.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.message;
using lib.ui;
using lib.util;
using lib.ui.control;
using lib.data;
using lib.ui.data;
using lib.client;
using obmeno.ui;

using mts.quote;

using mts.client;

namespace obmeno.ui.client.braravex
{
    public partial class ViewProductPositionSummaryBRARAVEX : lib.ui.form.UIFunctionFormView
    {
        #region Constructors (1)

        public ViewProductPositionSummaryBRARAVEX()
        {
            InitializeComponent();
        }

        #endregion //Constructors 

        #region Private Methods (9)

        private void tbPrint_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Virtual: a derived screen can override it to supply its own refresh action.
        /// </summary>
        protected virtual void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Virtual: a derived screen can override it to supply its own export.
        /// </summary>
        protected virtual void tbExport_ActionPerformed(object sender, System.EventArgs e)
        {
        }

        public override void initializeUI()
        {
        }

        private void gridData_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void ShowTotalRow()
        {
        }

        #endregion

        #region  interface routines (4) 

        public override void setMiscSettings(string a_setting)
        {
        }

        public override String getMiscSettings()
        {
            // Returns null, so no setting string is persisted for this form.
            return null;
        }

        #endregion


        private void timerBkgdRefresh_Tick(object sender, EventArgs e)
        {
            
        }
    }
}
