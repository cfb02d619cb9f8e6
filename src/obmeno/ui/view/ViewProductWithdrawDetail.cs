/*
 * Detail-input view for product withdrawal. It runs its designer setup and subscribes a grid-row
 * click handler with an empty body. createInputView returns null, so no row-input view is created
 * here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.appform;
using lib.message;
using lib.ui;
using mts.util;
using lib.util;
namespace obmeno.ui.view
{
    public class ViewProductWithdrawDetail : UIDetailInputView
    {
        public ViewProductWithdrawDetail() : base(){
            InitializeComponent();
            this.GridRowClick += new MouseEventHandler(ViewProductWithdrawDetail_GridRowClick);
        }

        /// <summary>
        /// Returns null, so this view supplies no row-input view of its own.
        /// </summary>
        protected override UIDetailDataRowInputView createInputView()
        {
            return null;
        }

        void ViewProductWithdrawDetail_GridRowClick(object sender, MouseEventArgs e)
        {
        }
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
