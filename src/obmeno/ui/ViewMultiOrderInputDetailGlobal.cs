/*
 * Defines a global variant of the multi-order input detail row on top of
 * ViewMultiOrderInputDetail. Its exchange lookup handler, exchange setup, tab-index override, SGX
 * feature hook and the loading and saving of the last order input all have empty bodies, and none
 * of them calls the base class. As a result, the inherited SetTabIndex body is not run for this
 * view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lanridex.util;
using lib.util;
using lib.ui.events;
using lib.ui.components;
using lib.util.constants;
using lib.ui.control;
using lib.ui.split;
using mts.busLib;
using mts.api;
using obmeno.common;
using mts.data;
using mts.util;
using obmeno.control;
using obmeno.order;
using mts.constants;
using obmeno.order.enumeration;
using lib.ui.form;

namespace obmeno.ui
{
  public class ViewMultiOrderInputDetailGlobal : ViewMultiOrderInputDetail
  {
    public ViewMultiOrderInputDetailGlobal()
    {
    }
    
    private void txtExchange_LookupValueChanged(
      object sender, LookupValueChangedEventArgs e)
    {
    }

    protected void setupExchangeInfo( string a_exchange )
    {
    }

    public override void SetTabIndex(int a_tag)
    {
    }

    /// <summary>
    /// Being virtual, a subclass can supply exchange-specific behaviour; here it does nothing for
    /// any exchange code.
    /// </summary>
    protected virtual void setSGXFeatureEx( String a_exchange_code )
    {
    }

    public virtual void LoadLastOrderInput()
    {
    }

    public virtual void SaveOrderInput()
    {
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
