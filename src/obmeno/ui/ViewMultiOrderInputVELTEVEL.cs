/*
 * Defines a VELTEVEL-specific multi-order row view over ViewMultiOrderInput, adding one setValue
 * entry point whose body is empty, so a call leaves the row as it was.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.ui;
using lib.ui.form;
using lib.ui.control;
using obmeno.order;

namespace obmeno.ui
{
  /// <summary>
  /// VELTEVEL multi-order row, filled in with one call.
  /// </summary>
  public class ViewMultiOrderInputVELTEVEL : ViewMultiOrderInput
  {
    public ViewMultiOrderInputVELTEVEL()
    {
    }
    
    /// <summary>
    /// Takes the whole order in one call: side, exchange, product, account, type, price, quantity,
    /// condition, source row, validity and expiry. Nothing is stored or shown from these arguments.
    /// </summary>
    public void setValue( int a_index, string a_bs, string a_exchange, string a_product_code, 
      string a_client_acc_code, string a_order_type, 
      decimal a_price, decimal a_qty, string a_condition,
      DataRow a_cacc_order_row, string a_validity,
      DateTime a_expiry_date)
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
