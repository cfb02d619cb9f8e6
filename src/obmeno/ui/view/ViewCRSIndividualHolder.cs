/*
 * Shows individual account holder rows in the base view's grid, and createInputView gives each row
 * edit a new ViewCRSIndividualHolderInput. The constructor lays out the control before calling
 * base.InitView. InitializeComponent subscribes the grid's RecordsAdding and RecordsDeleted events
 * and sets an AliceBlue background and non-modal mode.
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

    /// <summary>
    /// Grid view for individual account holders; rows are edited in ViewCRSIndividualHolderInput.
    /// </summary>
    public class ViewCRSIndividualHolder : UIDetailInputView
    {
        /// <summary>
        /// Designer component container; it is null unless assigned, which Dispose allows for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ViewCRSIndividualHolder()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the base view sees the grid and its handlers.
            base.InitView();
        }


        /// <summary>
        /// The container is freed only when disposing is true and it is non-null; the base view is
        /// always disposed.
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

        /// <summary>
        /// gridData must be created before this runs, since both its events are subscribed here,
        /// ahead of base.InitView.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.gridData.RecordsAdding += new CancelEventHandler(this.gridData_DeletingRecords);
            this.gridData.RecordsDeleted += new EventHandler(this.gridData_RecordsDeleted);
            // 
            // ViewCRSIndividualHolder
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Modal = false;
            this.Name = "ViewCRSIndividualHolder";
            base.ResumeLayout(false);

        }

        /// <summary>
        /// Supplies a new input form each time the base view needs a row editor.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            UIDetailDataRowInputView inputView;
            inputView = new ViewCRSIndividualHolderInput();
            return inputView;
        }
        private void ViewCRSIndividualHolder_AddButtonClick(object sender, StateEventArgs e)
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
