/*
 * Detail view for rejected IPO applications that pairs a data grid with a
 * ViewProductIPOAppDetailInput panel. IPO info is requested by id through App_Func, and the
 * panel's data is read back as an IPOInfo. Before grid records are deleted, the number of checked
 * rows decides whether a special combo box is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.control;
using lib.core;
using lib.util;
using Janus.Windows.GridEX;
using lib.ui.dialog;

namespace obmeno.ui.view
{
    public partial class ViewProductIPORejectedAppDetail : UIDetailInputView
    {
        public ViewProductIPORejectedAppDetail()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public override void initializeUI()
        {
            //IPO info grid
            gridData.RootTable.Columns["date_time"].Caption = "Timestamp";
            

            gridData.DeletingRecords += gridData_DeletingRecords;
            gridData.LoadingRow += gridData_LoadingRow;
          
        }

        public void retrieveIPOInfo(string a_ipo_id)
        {
            string strApa = "disp_listReForm";
            // Sends "disp_listReForm" with "ipo-info" and the given id, passing resultProcessing
            // along; the call's return value is discarded.
            MyAppVar.appFunc.App_Func(resultProcessing, ref outputContainer, ref clientContainer, strApa, "ipo-info", a_ipo_id);
            
        }

        public IPOInfo getIPOInfo()
        {
            // Reads the input panel's current data as an IPOInfo.
            return this.inputView.getData<IPOInfo>();
        }

        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOAppDetailInput();
        }

        /// <summary>
        /// Exposes the grid to code outside the view.
        /// </summary>
        public UIGrid grid
        {
            get
            {
                return gridData;
            }
        }

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void gridData_DeletingRecords(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A grid with no rows leaves both the combo box and the cancel flag unchanged.
            if (gridData.GetRows().Length > 0)
            {
                int count = gridData.GetCheckedRows().Length;
                if (count > 0)
                {
                    // The combo box shows once the checked count reaches Capacity; for example,
                    // with Capacity 5, five checked rows show it and four hide it.
                    if (count > IPOInfo.Capacity - 1)
                        uiComboBoxSpecial1.Visible = true;
                    else
                        uiComboBoxSpecial1.Visible = false;
                }
                else
                    uiComboBoxSpecial1.Visible = false;
                // Lets the deletion go ahead.
                e.Cancel = false;
            }
        }

        private void ViewProductIPOAppDetail_Load(object sender, EventArgs e)
        {
        }
    }//end ViewProductIPORejectedAppDetail
}
