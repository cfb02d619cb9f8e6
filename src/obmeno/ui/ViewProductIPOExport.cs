/*
 * A UIView whose constructor runs InitializeComponent and whose Dispose releases the optional
 * components container before handing off to the base view. ShowDialog takes an owner window and
 * an IPO id and returns DialogResult.None directly.
 */
using obmeno.ui.all_forms.res.strings;
using System;
using System.Windows.Forms;




using lib.ui;
using lib.ui.data;
using lib.ui.form;
using lib.client;
using lib.common;
using lib.ui.control;
using Janus.Windows.GridEX;

using System.Web.Script.Serialization;
using obmeno.common.login;

namespace obmeno.ui
{
    /// <summary>
    /// 發放新股數目至CCASS 頁面 (1006211)
    /// </summary>
    public partial class ViewProductIPOExport : UIView
    {
        public ViewProductIPOExport()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent here creates no container, so components stays null, and
                // this check is what keeps Dispose from throwing.
                if (components != null)
                    components.Dispose();

            }
            // Reached whether disposing is true or false, so the base view always gets to release
            // its own resources.
            base.Dispose(disposing);
        }

        #region PRIVATE METHODS

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }

        private void genCCASSFile()
        {
        }

        private void btnExportCCASS_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region PUBLIC METHODS
        public DialogResult ShowDialog(IWin32Window a_window, string a_ipo_id) { return DialogResult.None; }
        #endregion

        #region PUBLIC PROPERTIES

        private void btnExit_Click(object sender, System.EventArgs e)
        {
        }

        #endregion

    }
}
