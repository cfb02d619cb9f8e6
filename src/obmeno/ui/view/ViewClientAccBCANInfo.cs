/*
 * Detail view over the database view vw_bcan_info, titled as client BCAN information. As each grid
 * row loads, the code in the KEY_FIELD_NAME_1 cell is replaced by a Chinese label. retrieveData
 * puts a client account id into ep and then calls Read(true).
 */
using Dapfor.Net;
using Dapfor.Net.Data;
using Dapfor.Net.Defines;
using Dapfor.Net.Dbo;
using Dapfor.Net.Interfaces;
using Dapfor.Net.Ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.defines;
using obmeno.common.defines;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.view
{
    public class ViewClientAccBCANInfo : UIDetailInputView
    {
        public ViewClientAccBCANInfo() : base("vw_bcan_info", SQLCommandType.View)
        {
            this.setTitle("客户 BCAN 信息");
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();
            gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(gridData_LoadingRow);
        }

        /// <summary>
        /// "I" becomes 个人 (individual) and "C" becomes 公司 (company); any other value is written
        /// back unchanged.
        /// </summary>
        void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.Cells[KEY_FIELD_NAME_1].Value.ToString() == "I")
            {
                e.Row.Cells[KEY_FIELD_NAME_1].Value = "个人";
            }
            else if (e.Row.Cells[KEY_FIELD_NAME_1].Value.ToString() == "C")
            {
                e.Row.Cells[KEY_FIELD_NAME_1].Value = "公司";
            }
            else
                e.Row.Cells[KEY_FIELD_NAME_1].Value = e.Row.Cells[KEY_FIELD_NAME_1].Value;
        }

        //用于给窗体传值来在grid控件里添加data
        public void retrieveData(string a_cacc_id)
        {
            
            // The account id is placed in ep before Read(true) runs, so the read that follows sees
            // it.
            ep.set(EP.CLIENT_ACC_ID, a_cacc_id);
            Read(true);
        }

        public void clearAllRows()
        {
            // DeleteSelected removes only selected rows, so every row is selected first to empty
            // the grid.
            gridData.SelectAll();
            gridData.DeleteSelected();
        }

        private void gridData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
