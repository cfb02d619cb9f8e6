/*
 * Supplies the data lookups that GlobalSPANCalculator needs for a client-side margin calculation.
 * Only the product SPAN lookup returns real data, which it reads from MTSClientInfo. Every other
 * lookup returns null, and the system time is the default DateTime value, so the base calculator
 * gets nothing from these sources.
 */
using System;
using System.Data;

using lib.service;
using obmeno.info;
using obmeno.order;
using mts.service;

namespace obmeno.control
{
  public class ClientGlobalSPANCalculator : GlobalSPANCalculator
  {
    #region "Class constructor P"
    public ClientGlobalSPANCalculator()
    {
    } // constructor
    #endregion  // Class constructor block

    #region "ClearSpanInfo method P"
    public void ClearSpanInfo()
    {
    }
    #endregion  // ClearSpanInfo method block

    #region "Abstract methods implementation P"
    // details of the protected abstract methods can be found in 
    // mts.order.GlobalSPANCalculator
    protected override DataTable findMarginScaling(string a_scale_code)
      {
      // No scaling table is supplied; the base calculator receives null for every scale code.
      return null;
    }

    protected override DataTable findProductSPANInfo(
      string a_exchange, string a_product_code)
    {
      // The exchange and product code are passed straight to MTSClientInfo, and its table is
      // returned unchanged.
      return MTSClientInfo.getProductSPANInfo(a_exchange, a_product_code);
    }

    protected override DataTable findCodeTable(string a_codetable_type)
    {
      return null;
    }

    protected override DataTable findExchange(string a_exchange)
    {
      return null;
    }

    protected override DataTable findProductGroup(
      string a_exchange, string a_product_group)
    {
      return null;
    }

    protected override DataTable findProductLegs(
      string a_exchange, string a_product_code)
    {
      return null;
    }

    protected override DataTable findCaccCovered(string a_client_acc_id)
    {
      return null;
    }

    protected override MTSSystemFeature getSystemFeature()
    {
      return null;
    }

    protected override DateTime getSysTime()
    {
      // Returns DateTime's minimum value, not the current clock time.
      return default(DateTime);
    }
    #endregion  // Abstract methods implementation block
  }
}
