/*
 * Builds a logon URL once and then holds the session state returned by the server. The constructor
 * fixes the URL and credentials; loadCMSResponse copies the fields that are present in a
 * CMSLogonJsonReponse into token, user type, packages, data servers and token time; clear resets
 * that session state while keeping the login settings. The remaining classes are plain reply
 * shapes.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  // Replay from app server
  /// </summary>
  public class CMSUserProfile
  {
    /// <summary>
    /// These four are fixed at construction, and clear never touches them.
    /// </summary>
    readonly string loginUrl;
    readonly string loginUsername;
    readonly string loginPassword;
    readonly bool eulFlag;

    string tkcm;
    string key;
    string lKey;
    DateTime tokenTime;
    string userType;
    byte fi;

    List<KeyValuePair<string, string>> packages;
    Dictionary<string, string> _dataServers;

    Dictionary<string, QuoteInfo> quoteInfoDict;

    public string LoginUrl
    {
      get { return loginUrl; }
    }
    public string LoginUsername
    {
      get { return loginUsername; }
    }
    public string LoginPassword
    {
      get { return loginPassword; }
    }
    public bool EULFlag
    {
      get { return eulFlag; }
    }
    public string Token
    {
      get { return tkcm; }
      set { tkcm = value; }
    }
    public string Key
    {
      get { return key; }
      set { key = value; }
    }
    public string LocalKey
    {
      get { return lKey; }
      set { lKey = value; }
    }
    public DateTime TokenCreationTime
    {
      get { return tokenTime; }
      set { tokenTime = value; }
    }
    public string UserType
    {
      get { return userType; }
      set { userType = value; }
    }
    public byte FeedInformation
    {
      get { return fi; }
      set { fi = value; }
    }
    public List<KeyValuePair<string, string>> Packages
    {
      get { return packages; }
      set { packages = value; }
    }
    public Dictionary<string, string> DataServers
    {
      get { return _dataServers; }
      set { _dataServers = value; }
    }
    public Dictionary<string, QuoteInfo> QuoteInfo
    {
      get { return quoteInfoDict; }
      set { quoteInfoDict = value; }
    }

    public CMSUserProfile(string a_url, string a_username, string a_password, bool a_eulFlag)
    {
      JavaScriptSerializer serializer = new JavaScriptSerializer();
      // Username and password go through the serializer so they become quoted, escaped JSON
      // strings, and null becomes empty. For user a, password b and the flag on, this gives
      // {"u":"a","p":"b","eul":"Y","re":"1"}.
      string logonJson = string.Format("{{\"u\":{0},\"p\":{1},\"eul\":\"{2}\",\"re\":\"1\"}}", serializer.Serialize(a_username ?? string.Empty), serializer.Serialize(a_password ?? string.Empty), a_eulFlag ? "Y" : "N");
      // The whole JSON is percent-escaped so it fits in the json query parameter; a_url is
      // inserted unescaped.
      loginUrl = string.Format("http://{0}/rest/logon?json={1}", a_url, Uri.EscapeDataString(logonJson));
      loginUsername = a_username;
      loginPassword = a_password;
      eulFlag = a_eulFlag;
    }
    /// <summary>
    /// fi and the constructor's login settings are left as they are.
    /// </summary>
    public void clear()
    {
      tkcm = null;
      key = null;
      tokenTime = DateTime.MinValue;
      lKey = null;
      userType = null;

      packages = null;
      quoteInfoDict = null;
      _dataServers = null;
    }
    public void loadCMSResponse(CMSLogonJsonReponse a_rsp)
    {
      // Each part is applied only when present, so a partial response keeps the earlier values for
      // the missing parts.
      if (a_rsp.t != null) { tkcm = a_rsp.t; }
      if (a_rsp.ut != null) { userType = a_rsp.ut; }
      if (a_rsp.p != null)
      {
        // Entries are split on '#' and then on '-'. An entry needs at least three parts, with part
        // 2 as the exchange key and part 0 as the package id, so "P1-x-EX#bad" yields the single
        // pair (EX, P1) and skips "bad".
        string[] pakageid_set = a_rsp.p.Split('#');
        List<KeyValuePair<string, string>> pkt_set = new List<KeyValuePair<string, string>>();
        for (int ii = 0; ii < pakageid_set.Length; ++ii)
        {
          string[] pakageid_item = pakageid_set[ii].Split('-');
          if (pakageid_item.Length >= 3)
          {
            string exch_code = pakageid_item[2];
            string pakageid = pakageid_item[0];
            KeyValuePair<string, string> pkt_item = new KeyValuePair<string, string>(exch_code, pakageid);
            pkt_set.Add(pkt_item);
          }
        }
        // Replaces the whole list rather than merging it with earlier packages.
        packages = pkt_set;
      }

      if (a_rsp.ds != null)
      {
        _dataServers = new Dictionary<string, string>();
        for (int ii = 0; ii < a_rsp.ds.Count; ++ii)
        {
          // Add throws if two servers share an exchange code or a code is null.
          _dataServers.Add(a_rsp.ds[ii].ex, a_rsp.ds[ii].sr);
        }
      }
      if (a_rsp.ct != null)
      {
        //Convert yy/mm/dd-hh:mm:ss
        string c = a_rsp.ct;
        // Reads fixed positions 0, 3, 6, 9, 12 and 15, two digits each with one separator between
        // fields; the year is the two digits plus 2000. A shorter string throws from Substring,
        // and out-of-range fields throw from the DateTime constructor.
        int year = Convert.ToInt32(c.Substring(0, 2)) + 2000;
        int month = Convert.ToInt32(c.Substring(3, 2));
        int day = Convert.ToInt32(c.Substring(6, 2));
        int hour = Convert.ToInt32(c.Substring(9, 2));
        int min = Convert.ToInt32(c.Substring(12, 2));
        int sec = Convert.ToInt32(c.Substring(15, 2));
        // No DateTimeKind is passed, so the result is Unspecified.
        DateTime serverTime = new DateTime(year, month, day, hour, min, sec);
        tokenTime = serverTime;
      }
    }
  }//Class

  /// <summary>
  /// In loadCMSResponse, t feeds Token, ut UserType, p Packages, ds DataServers and ct
  /// TokenCreationTime.
  /// </summary>
  public class CMSLogonJsonReponse
  {
    public int re;
    public string t;
    public string ut;
    public string p;
    public List<CMSDataServer> ds;
    public string ct;
    public string msg; //Optional field
  }

  /// <summary>
  /// loadCMSResponse reads only ex and sr, as a DataServers key and value; py is not read there.
  /// </summary>
  public class CMSDataServer
  {
    public string ex;
    public string sr;
    public string py;
  }
  public class CMSVerifyJsonResponse
  {
    public int re;
    public string ut;
  }
}//Namespace
