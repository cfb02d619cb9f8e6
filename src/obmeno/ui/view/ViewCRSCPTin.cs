/*
 * Provides a detail list view whose rows are edited through ViewCRSCPTinInput. The constructor
 * builds the control, runs the base view setup, then attaches the add-button handler.
 * createInputView hands the base class a new input form whenever it asks for one.
 */
namespace obmeno.ui.view
{
    using lib.common;
    using lib.core;
    using lib.events;
    using lib.resources;
    using lib.ui;
    using lib.ui.appform;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using obmeno.services;
    using System;
    using System.ComponentModel;
    using System.Design;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;

    using lib.services;
    using lib.ui.grid;


    public class ViewCRSCPTin : UIDetailInputView
    {
        private System.ComponentModel.IContainer components = null;

        public ViewCRSCPTin()
        {
            InitializeComponent();
            base.InitView();
            this.AddButtonClick += new StateEventHandler(this.ViewCRSCPTin_AddButtonClick);
        }


        /// <summary>
        /// The components container is disposed only on an explicit Dispose call and only when it
        /// exists. base.Dispose runs in every case, so the inherited view still releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.gridData.RecordsAdding += new CancelEventHandler(this.gridData_DeletingRecords);
            this.gridData.RecordsDeleted += new EventHandler(this.gridData_RecordsDeleted);
            //
            // ViewCRSCPTin
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Modal = false;
            base.Name = "ViewCRSCPTin";
            base.ResumeLayout(false);

        }

        /// <summary>
        /// Each call returns a fresh ViewCRSCPTinInput, typed as the base input view.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            UIDetailDataRowInputView inputView;
            inputView = new ViewCRSCPTinInput();
            return inputView;
        }

        private void ViewCRSCPTin_AddButtonClick(object sender, StateEventArgs e)
        {

        }

        private void gridData_CellValueChanged(object sender, ColumnActionEventArgs e)
        {

        }

        private void gridData_DeletingRecords(object sender, CancelEventArgs e)
        {

        }

        private void gridData_RecordsDeleted(object sender, EventArgs e)
        {
        }


    }
}
