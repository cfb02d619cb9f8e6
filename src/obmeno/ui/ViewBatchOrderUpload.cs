/*
 * Defines a form view, derived from UIFunctionFormView, that declares handlers for pending and
 * sent items, for page retrieval and for file upload, plus two routines that import a DataTable
 * together with its file name. Of these members, only Dispose carries code, and it hands disposal
 * to the base view.
 */
using lib.ui;
using lib.ui.form;
using obmeno.common;
using obmeno.common.datatype;
using obmeno.common.wcfservice;
using obmeno.interfaces;
using mts.util;
using System;
using System.Data;
using System.Windows.Forms;

namespace obmeno.ui
{
  public class ViewBatchOrderUpload : UIFunctionFormView
  {
    #region constructor
    public ViewBatchOrderUpload()
    {
    }
    #endregion constructor

    #region flow functions

    public override void initializeUI()
    {
    }

    private void btnSendPending_Click(object sender, EventArgs e)
    {
    }

    private void refreshCurrentPage()
    {
    }

    private void pagesData_RetrievePage(object sender, EventArgs e)
    {
    }

    private void btnUploadFile_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 匯入TSHIN
    /// </summary>
    private void importFromBRIBEVIK(DataTable a_table, String a_file_name)
    {
    }

    /// <summary>
    /// 匯入HTAI
    /// </summary>
    private void importFromDRANONO(DataTable a_table, String a_file_name)
    {
    }

    private void btnExportSent_Click(object sender, EventArgs e)
    {
    }

    private void btnRemovePending_Click(object sender, EventArgs e)
    {
    }

    private void btnRefreshSent_Click(object sender, EventArgs e)
    {
    }

    private void btnRefreshPending_Click(object sender, EventArgs e)
    {
    }

    private void ViewBatchOrderUpload_Load(object sender, EventArgs e)
    {
    }

    private void txtCond_SelectedIndexChanged(object sender, System.EventArgs e)
    {
    }



    /// <summary>
    /// Overrides disposal only to pass the disposing flag straight to UIFunctionFormView, so the
    /// base view's cleanup still runs. The class declares no fields of its own to release.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion
  }
}
