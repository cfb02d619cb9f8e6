/*
 * A form view on UIControlFormView that hooks add and delete buttons, the dataset control's
 * open-before and save-after events, and the grid's records-deleted event. The open-before handler
 * receives cancelable event arguments from the dataset control, while the save-after handler
 * receives plain dataset event arguments.
 */
namespace obmeno.ui
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using lib.bo;
    using lib.ui;
    using lib.ui.appform;
    using lib.ui.utils;
    using obmeno.ui.controls;
    using obmeno.ui.controls.client;
    using Janus.Windows.GridEX.EditControls;
    using Janus.Windows.CalendarCombo;

    public class ViewUserShortcutClientGroup : UIControlFormView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewUserShortcutClientGroup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the UIControlFormView base releases the grid, dataset
            // control and other components it owns.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridData_RecordsDeleted(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDelete_Click(object sender, EventArgs e)
        {
        }
    }
}
