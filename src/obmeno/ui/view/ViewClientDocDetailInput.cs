/*
 * Detail input form for one client document row. btnBrowse_Click lets the user pick a file and
 * keeps only its file name in the file box. btnView_Click opens a document through
 * DocUtil.loadDoc, taking the name from the bound row's doc_name when that row already exists in
 * the data. Outside create-as mode the account and entitlement fields are protected and a document
 * name becomes mandatory. setDocReceived is a static helper that writes a row's received flag only
 * when the value changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Dapfor.Net;
using Dapfor.Net.Data;
using Dapfor.Net.Defines;
using Dapfor.Net.Dbo;
using Dapfor.Net.Ui;
using Dapfor.Net.Util;
using Dapfor.Net.Dbo.Column.Entry;
using Dapfor.Net.Interfaces;

using lib.ui.appform;
using lib.ui.util;
using lib.ui.control;
using lib.ui.defines;
using lib.ui.im;
using lib.ui.form;
using lib.ui.http;
using lib.ui.events;
using lib.common.defines;
using lib.ui.agent;
using lib.ui.defines.dvo;

namespace obmeno.ui.view
{
    public partial class ViewClientDocDetailInput : UIDetailDataRowInputView
    {
        public ViewClientDocDetailInput()
        {

        }

        public override void initializeUI()
        {
            base.initializeUI();

            this.BeforeOK += new EventHandler(ViewClientDocDetailInput_BeforeOK);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        void ViewClientDocDetailInput_BeforeOK(object sender, EventArgs e)
        {
        }

        private FileInfo getFileInfo(String a_file)
        {
            FileInfo fileInfo;

            // Null input gives null with no message shown.
            if (a_file == null)
            {
                return null;
            }

            try
            {
                fileInfo = new FileInfo(a_file);
            }
            catch (IOException e)
            {
                CDialog.showErrorMessage(this, "指定的文档不存在");
                showErrorMessage(this, "指定的文档不存在");
                Cancel = true;
                return null;
            }

            return fileInfo;
        }

        private void ViewClientDocDetailInput_ProtectKeyFields(object sender, EventArgs e)
        {
            // In any mode other than MODE_CREATE_AS, viewModeProtect is applied to the account id
            // and entitlement fields and txtDocName is made mandatory. In create-as mode nothing
            // here changes.
            if (Mode != Base.MODE_CREATE_AS)
            {
                txtClientAccID.viewModeProtect();
                txtEntitleName.viewModeProtect();
                txtEntitleCode.viewModeProtect();
                txtDocName.Mandatory = true;
            }
        }

        public static void setDocReceived(DataRow a_row, Boolean a_received)
        {
            // Equals(true) holds only for a stored bool true, so DBNull and false both count as
            // false. The cell is written only when that differs from a_received; e.g. DBNull with
            // a_received false leaves the cell as DBNull.
            bool value = a_row[EP.DOC_RECEIVED].Equals(true);

            if (value.Equals(a_received) == false)
            {
                a_row[EP.DOC_RECEIVED] = a_received;
            }
        }


        private void cbStatus_Validated(object sender, EventArgs e)
        {
        }

        private void txtCode_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // The display name comes from entitle_name of the looked-up row; the cast needs that
            // value to be a string or null.
            txtName.Text = (String)e.LookupDataRow.get("entitle_name");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A null path keeps the previous text. Either way the text is then cut to what follows
            // the last backslash, so C:\docs\id.pdf becomes id.pdf and a name without a backslash
            // is kept as is.
            String lsPath = DocUtil.browseFile(Application.ExecutablePath);

            if (lsPath != null)
            {
                file.Text = lsPath;
            }
            try
            {
                if (file.Text.IndexOf(@"\") == -1)
                {
                    file.Text = file.Text;
                }
                else
                {
                    int liIndex = file.Text.LastIndexOf(@"\");
                    String lstrFile = file.Text.Substring(liIndex + 1);
                    file.Text = lstrFile;
                }

            }
            catch (Exception ex)
            {
                if (file.Text.IndexOf(@"\") == -1)
                {
                    file.Text = file.Text;
                }
                else
                {
                    int liIndex = file.Text.LastIndexOf(@"\");
                    String lstrFile = file.Text.Substring(liIndex + 1);
                    file.Text = lstrFile;
                }
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            Boolean lbCheck;
            UIGrid2DataRowAccessor dataRowAccessor;
            DataRow ldr;

            // lbCheck stays true only when a bound row accessor exists, the file box is not empty,
            // and the source row exists and is not in the Added state. Only then is doc_name used.
            lbCheck = true;

            dataRowAccessor = Binder.DataRow;

            if (dataRowAccessor == null)
            {
                lbCheck = false;
            }

            if (file.Text == "")
            {
                lbCheck = false;
            }

            if (dataRowAccessor != null && dataRowAccessor.Source.Row == null)
            {
                lbCheck = false;
            }

            if (lbCheck == true)
            {
                ldr = dataRowAccessor.Source.Row;

                if ((ldr == null) || (ldr.RowState == DataRowState.Added))
                {
                    lbCheck = false;
                }
            }

            if (lbCheck == true)
            {
                ldr = dataRowAccessor.Source.Row;
                // A doc_name that is null or not a string leaves the current file text in place.
                file.Text = ldr["doc_name"] as String ?? file.Text;

                dataRowAccessor.get(ldr);
            }

            // loadDoc runs on the file box text whatever the checks decided. A false result shows
            // the cannot-open error through CDialog and through the view.
            if (DocUtil.loadDoc(file.Text) == false)
            {
                CDialog.showErrorMessage(UIFunctionForm.Self, "无法打开指定文档,请检查是否指定了该文档。", SystemMessageUtil.DEF_768113);
                showErrorMessage(this, "无法打开指定文档,请检查是否指定了该文档。", SystemMessageUtil.DEF_768113);
            }
        }
    }
}
