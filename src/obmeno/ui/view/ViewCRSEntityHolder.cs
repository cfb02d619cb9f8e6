/*
 * Shows entity account holder rows in the base view's grid, and createInputView gives each row
 * edit a new ViewCRSEntityHolderInput. The constructor lays out the control first and only then
 * calls base.InitView. InitializeComponent subscribes only the grid's RecordsDeleted event, with
 * no RecordsAdding handler as in the sibling grid views, and sets an AliceBlue background,
 * non-modal mode and the control name.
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
    /// Grid view for entity account holders; rows are edited in ViewCRSEntityHolderInput.
    /// </summary>
    public class ViewCRSEntityHolder : UIDetailInputView
    {
        /// <summary>
        /// Container for designer components; it stays null unless something assigns it, which is
        /// why Dispose tests it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ViewCRSEntityHolder()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the base view sees the configured grid and
            // handlers.
            base.InitView();

        }


        /// <summary>
        /// The container is released only when disposing is true and it is non-null; the base view
        /// is disposed in every case.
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
        /// gridData must already exist when this runs, because its event is subscribed before
        /// base.InitView is called; ResumeLayout(false) ends the suspended block without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();

            this.gridData.RecordsDeleted += new EventHandler(this.gridData_RecordsDeleted);
            // 
            // ViewCRSEntityHolder
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Modal = false;
            this.Name = "ViewCRSEntityHolder";
            base.ResumeLayout(false);

        }

        /// <summary>
        /// Supplies a new input form each time the base view needs a row editor.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            UIDetailDataRowInputView inputView;
            inputView = new ViewCRSEntityHolderInput();
            return inputView;
        }

        private void ViewCRSEntityHolder_AddButtonClick(object sender, StateEventArgs e)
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
