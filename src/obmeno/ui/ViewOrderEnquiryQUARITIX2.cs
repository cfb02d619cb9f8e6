/*
 * Defines an order enquiry view over UIView for QUARITIX orders, with grid, key and order-received
 * hooks. Both constructors and every handler here have empty bodies; the one taking a UIView
 * passes it to the base constructor. setDataTable takes a product, a filled-quantity flag and
 * shortcut keys, while the two query helpers return null for any input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Newtonsoft.Json;
using lib.ui;
using lib.lang;
using lib.util;
using lib.util.constants;
using lib.ui.events;
using lib.ui.control;
using lib.ui.data;
using lib.ui.timer;
using obmeno.common;
using mts.busLib;
using static obmeno.ui.ViewOrders;
using lanridex.util.type;
using mts.data;
using obmeno.control;
using obmeno.order;
using lanridex.util;
using lib.win32.window;
using obmeno.order.enumeration;

namespace obmeno.ui 
{
  public class ViewOrderEnquiryQUARITIX2 : UIView
  {
    public ViewOrderEnquiryQUARITIX2()
      : base()
    {
    }

    private void grid_FormattingRow(object sender, RowLoadEventArgs e)
    {
    }

    /// <summary>
    /// Forwards the given view to the base constructor; nothing else is set up here.
    /// </summary>
    public ViewOrderEnquiryQUARITIX2(UIView l_view)
     : base(l_view)
    {
    }

    /// <summary>
    /// 初始化页面
    /// </summary>
    public override void initializeUI()
    {
    }

    private void grid_KeyDown(object sender, KeyEventArgs e)
    {
    }

    public void setDataTable(
      string a_product_id,
      bool a_filledQty,
      obmeno.control.OrderInputShortcutKeys_QUARITIXExtend a_shortcut_keys)
    {
    }

    /// <summary>
    /// Yields null, not an empty DataTable, for every product id and flag.
    /// </summary>
    private DataTable retrievePendingOrders(
      string a_product_id, bool a_filledQty)
    {
      return null;
    }

    /// <summary>
    /// Likewise returns null whatever the filled-quantity flag is.
    /// </summary>
    private string constructOrderStatus(bool a_filledQty)
    {
      return null;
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

    private void debugOut( object a_msg, params Object[] a_param )
    {
    }

    private void viewOrder_KeyDown(
      object sender, KeyEventArgs e)
    {
    }


    private void viewOrder_OrderReceived(
      object sender, OrderEventArgs e)
    {
    }

    private void ViewOrderEnquiryQUARITIX2_Load(object sender, EventArgs e)
    {
    }

    public void selectOrderEnquiryGrid()
    {
    }
  }
}
