/*
 * Serializable bundle of trader login details and three startup switches; the switches start
 * false, so each feature is off unless set.
 */
using System;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

namespace obmeno.veltevel.ccog
{
  [Serializable()]
  public class CCOGStartupOption
  {
    public string trader_id;
    public string trader_pwd;

    public Boolean marketDownload     = false;
    public Boolean priceFeed          = false;
    public Boolean fullTradeRecovery  = false;
  }
}
