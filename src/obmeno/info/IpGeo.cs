/*
 * Looks up geolocation and network details for an IP address from the ip-api.com JSON service and
 * stores them in public fields. Either constructor path ends in enquirySingleIPInfo, which
 * downloads the response with a WebClient and pulls each value out by key through
 * JsonHelper.getJsonValue. The mobile and proxy flags are turned from text into nullable booleans.
 * Download and parse errors go to DebugHelper.TraceExceptionMessage rather than to the caller.
 */
using System;
using System.Net;

namespace obmeno.info
{
  public class IpGeo
  {
    public string Ip;
    public string Country;
    public string CountryCode;
    public string Continent;
    public string ContinentCode;
    public string Region;
    public string RegionName;
    public string City;
    public string isp;
    public string AS_Num;
    public bool? isMobile;
    public bool? isProxy;
    public bool? isHosting;
    public bool? isVPN;

    /// <summary>
    /// No lookup happens here, so every field stays null until enquirySingleIPInfo is called.
    /// </summary>
    public IpGeo()
    {
      //no initailisation function if not called.
    }

    /* Overview	: Constructer to Get the result. 

        * Details		: Call a enquirySingleIPInfo to response json and parser back to class object.
        
      ** Parameters :  IP address as input */
    public IpGeo(string a_ip)
    {
      // Null and empty are treated alike: both send an empty address, which makes the service
      // describe the caller's own public address.
      if (string.IsNullOrEmpty(a_ip))
      {
        //If null call local machine IP during constructor , server will response Ip details.
        enquirySingleIPInfo("");
      }
      else
      {
        enquirySingleIPInfo(a_ip);
      }
    }


    #region Function: Get a single IP Geo Information from ip-api.com
    /* Overview	: A function to query IP information from ip-api.com

      ** Parameters :  a_ip, the IP address to be check. */

    public void enquirySingleIPInfo(string a_ip)
    {
      WebClient WebCli = new WebClient();

      try
      {
        // An empty address selects the endpoint that has no address in its path.
        if (string.IsNullOrEmpty(a_ip))
        {
          string CurrentServerJson = WebCli.DownloadString("http://ip-api.com/json");

          this.Ip = a_ip;
          this.CountryCode = JsonHelper.getJsonValue("countryCode", CurrentServerJson);
          this.RegionName = JsonHelper.getJsonValue("regionName", CurrentServerJson);
          this.City = JsonHelper.getJsonValue("city", CurrentServerJson);
          this.isp = JsonHelper.getJsonValue("isp", CurrentServerJson);
          this.AS_Num = JsonHelper.getJsonValue("as", CurrentServerJson);
          this.City = JsonHelper.getJsonValue("city", CurrentServerJson);

          // The test is an exact, case-sensitive match on the text "true"; any other returned
          // value gives false, so once this line runs the flag is no longer null.
          if (JsonHelper.getJsonValue("mobile", CurrentServerJson) == "true")
            this.isMobile = true;
          else
            this.isMobile = false;
          if (JsonHelper.getJsonValue("proxy", CurrentServerJson) == "true")
            this.isProxy = true;
          else
            this.isProxy = false;
        }
        else
        {
          string CurrentServerJson = WebCli.DownloadString("http://ip-api.com/json/" + a_ip);

          // Ip takes the address the service echoes back under "query", not the input string.
          this.Ip = JsonHelper.getJsonValue("query", CurrentServerJson);
          this.CountryCode = JsonHelper.getJsonValue("countryCode", CurrentServerJson);
          this.RegionName = JsonHelper.getJsonValue("regionName", CurrentServerJson);
          this.City = JsonHelper.getJsonValue("city", CurrentServerJson);
          this.isp = JsonHelper.getJsonValue("isp", CurrentServerJson);
          this.AS_Num = JsonHelper.getJsonValue("as", CurrentServerJson);
          this.City = JsonHelper.getJsonValue("city", CurrentServerJson);

          if (JsonHelper.getJsonValue("mobile", CurrentServerJson) == "true")
            this.isMobile = true;
          else
            this.isMobile = false;
          if (JsonHelper.getJsonValue("proxy", CurrentServerJson) == "true")
            this.isProxy = true;
          else
            this.isProxy = false;
        }
      }
      catch (Exception e)
      {
        // The exception is swallowed, so the constructors return normally; fields assigned before
        // the failure keep their new values and the rest keep their old ones.
        DebugHelper.TraceExceptionMessage(e);
      }
    }
    #endregion
  }
}
