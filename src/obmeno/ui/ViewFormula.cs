/*
 * Formula-editing form view built on UIControlFormView. Its working logic is disposal: Dispose
 * releases the designer container when called explicitly and then always hands off to the base
 * class.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.util;
using lib.config.dc;
using lib.client.wrapper;
using lib;
using lib.common;
using lib.ui.dialog;
using Janus.Windows.GridEX;
using obmeno.common.constant;
using lib.config.dc.attribute;
using lib.ui.events;
using lib.ui.validator;
using lib.config.proj;
using lib.util;

namespace obmeno.ui
{
    public partial class ViewFormula : UIControlFormView
    {
        public ViewFormula()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Both checks are needed: disposing is false when a finalizer runs, and managed
            // components must not be touched then, and the container may be null when no designer
            // components were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs on every path, including finalizer calls and a null container, so
            // the base class always releases its own resources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void loadAvailVariables(string a_type)
        {
        }

        private void txtFormulaType_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
        }

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
        }

        private void calcResult(bool a_show_result)
        {
        }

        private void refreshParamName(string a_lookup_key)
        {
        }

        private void uiGrid2_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
        }

        public void checkDuplicateKeyFields(object sender, EventArgs e)
        {
        }

        private void btDel_Click(object sender, EventArgs e)
        {
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
        }

        private void uiGrid_Channel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
