/*
 * A detail-input view whose constructor runs its designer settings and then subscribes an empty
 * handler to the add-button event. createInputView returns null, so this view creates no row-input
 * view of its own. The three grid handlers only write a marker line to the trace. Dispose only
 * defers to the base class.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.command;
using lib.events;
using lib.util;
using lib.message;
using lib.ui.funcview;
using System.ComponentModel;
using System.Diagnostics;
using Janus.Windows.GridEX;

namespace obmeno.ui.view
{
    /// <summary>
    /// Summary description for ViewCRSRegister.
    /// </summary>
    public class ViewCRSRegister : UIDetailInputView
    {
        public ViewCRSRegister()
            : base()
        {
            InitializeComponent();
            // The subscribed handler has an empty body, so a click on Add runs nothing extra in
            // this class.
            this.AddButtonClick += new lib.events.StateEventHandler(ViewCRSRegister_AddButtonClick);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ViewTransactionSetup
            // 
            this.BlockLayout = true;
            this.Content = null;
            this.CtrlQueryCriteria = null;
            this.Name = "ViewTransactionSetup";
        }
        #endregion

        protected override UIDetailDataRowInputView createInputView()
        {
            return null;
        }

        private void ViewCRSRegister_AddButtonClick(object sender, StateEventArgs e)
        {
        }

        /// <summary>
        /// Writes a fixed marker to the trace and does nothing else.
        /// </summary>
        private void gridData_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            Trace.WriteLine("------------cellValueChanged-----------------");
        }

        private void gridData_DeletingRecords(object sender, CancelEventArgs e)
        {
            Trace.WriteLine("------------deleting-----------------");

        }

        private void gridData_RecordsDeleted(object sender, EventArgs e)
        {
            Trace.WriteLine("------------deleted-----------------");
        }
    }
}
