/*
 * Defines a client-account view derived from ViewClientAccBase. Its overrides of initialisation,
 * the save action and the dataset open and save hooks all have empty bodies and do not call the
 * base class, so those base steps do not run for this view. Only the constructor and Dispose
 * forward to the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using lib.ui;
using lib.ui.form;
using lib.ui.events;
using lib.ui.control;
using lib.ui.data;
using lib.ui.appform;
using lib.util;
using lib.util.constants;
using mts.util;
using mts.busLib;
using obmeno.common;
using org.w3.dom;

namespace obmeno.ui
{
  public class ViewClientAccTemp : ViewClientAccBase
  {
    public ViewClientAccTemp() : base()
    {
    }
    
    protected void init()
    {
    }

    public override void initializeUI()
    {
    }
    
    public override void tbSave_ActionPerformed(object sender, EventArgs e)
    {
    }

    protected override void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
    {
    }
  
    protected override void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
    {
    }

    protected void initFormElement()
    {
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

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposal is left wholly to the base class, as InitializeComponent here creates no
      // components of its own.
      base.Dispose(disposing);
    }
  }
}
