/*
 * A form view built on UIFunctionFormView that works from the loaded client held in the first row
 * of its main dataset, which getClientAccId reads the account id from. Every member carries
 * NoInlining, so the JIT compiles each one as a separate call and each appears under its own name
 * in stack traces and profiler output.
 */
namespace obmeno.ui
{
    using lib.bo;
    using lib.client;
    using lib.ui;
    using lib.ui.events;
    using lib.ui.form;
    using obmeno.ui.controls;
    using obmeno.ui.controls.client;
    using obmeno.ui.utils;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Janus.Data;
    
    public partial class ViewBankHoldEnquiry : UIFunctionFormView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewBankHoldEnquiry()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pagesData_RetrievePage(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getClientAccId()
        {
            // Reads row 0 of datasetMain, so a client must already be loaded and the dataset must
            // hold at least one row; with several rows only the first is used, and
            // CACC_CLIENT.CLACC_ID picks the column whose value is returned as a string.
            return datasetMain.getDataRow(0).getItemString(CACC_CLIENT.CLACC_ID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshPage(TabPage a_curr_page)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void retrieveClient(string a_client)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFind_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Passing the disposing flag on lets the base view release the components and handles
            // it owns; without this call they would stay undisposed.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
