/*
 * Defines a COM-visible price-feed view over ViewPriceFeed. Its two constructors, including the
 * one taking a size string, its initializeUI, the new-window and download-complete browser
 * handlers and debugOut all have empty bodies.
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
  public class ViewPriceFeedAAStockSHA : ViewPriceFeed
  {
    public ViewPriceFeedAAStockSHA( String a_size )
    {
    }

    public ViewPriceFeedAAStockSHA()
    {
    }

    public override void initializeUI()
    {
    }

    /// <summary>
    /// Overrides the base new-window handling with an empty body, so the base handling does not
    /// run.
    /// </summary>
    protected override void browser_StartNewWindow(object sender, UIBrowserNavigatingEventArgs e)
    {
    
    }

    private void browser_DownloadComplete(object sender, EventArgs e)
    {
    }

    private void debugOut( object a_msg, params Object[] a_param )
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
