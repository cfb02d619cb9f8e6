/*
 * Defines another COM-visible price-feed view over ViewPriceFeed. Its constructor, initializeUI
 * and debugOut have empty bodies, so only Dispose forwards to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using lib.ui;
using lib.ui.control;
using lib.util;
using mts.busLib;

namespace obmeno.ui
{
  [ComVisible(true)]
  public class ViewPriceFeedTSCI : ViewPriceFeed
  {
    public ViewPriceFeedTSCI()
    {
    }

    private void debugOut( object a_msg, params Object[] a_param )
    {
    }

    /// <summary>
    /// Does not call the base initializeUI, so inherited setup is skipped for this view.
    /// </summary>
    public override void initializeUI()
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
