/*
 * Defines a global multi-order input form that implements IViewMultiOrderInput over
 * UIFunctionFormView. Apart from initializeUI, which forwards to the base, and getLockStatus, its
 * button handlers and helpers have empty bodies.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.ui;
using lib.ui.form;
using lib.ui.control;
using obmeno.order;
using mts.busLib;
using Global.DevUtils.TimeConvertion;

namespace obmeno.ui
{
  public class ViewMultiOrderInputGlobal : UIFunctionFormView, IViewMultiOrderInput
  {
    public ViewMultiOrderInputGlobal()
    {
    }

    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
    }

    private void ShowControlTabIndex()
    {
    }

    private void btSendAll_Click(object sender, EventArgs e)
    {
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
    }
    
    /// <summary>
    /// Callers always get true, whatever the form's state, since nothing is consulted.
    /// </summary>
    public bool getLockStatus()
    {
      return true;
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
    }

    #endregion
  }
}
