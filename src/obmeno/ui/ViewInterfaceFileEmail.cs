/*
 * Derives from ViewInterfaceFile and adds two private hooks, one after a stored-procedure upload
 * and one after exporting files. Each hook only writes a debug line with its a_task value.
 */
using System.Windows.Forms;
using lib.common;
using lib.ui.appform;
using lib.ui.form;
using obmeno.common;
using System.Data;
using lib.ui.appform.scheduler;
using mts.inout;

namespace obmeno.ui
{
    public class ViewInterfaceFileEmail : ViewInterfaceFile
    {
        public ViewInterfaceFileEmail()
            : base()
        {
        }

        private void postUploadStoredProc(DataTable a_table, string a_task, string a_task_name)
        {
            // String concatenation treats a null a_task as empty, so the message is then just the
            // prefix.
            debugOut("postUploadStoredProc: " + a_task);
        }

        private void postCallExportFiles(string a_task, string a_task_name, string[] a_files, bool a_attach_export_files, bool a_attach_export_files_as_zip)
        {
            debugOut("postCallExportFiles: " + a_task);
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
    }

}
