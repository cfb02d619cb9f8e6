/*
 * Product list response: a result code, a count, and product records that each pair an id with
 * string properties.
 */
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// From app server
  /// </summary>
  public class MKDProductJsonReponse
  {
    public int re;
    public int cnt;
    public List<MKDProductRecord> p;
  }

  public class MKDProductRecord
  {
    public string pid;
    public Dictionary<string, string> d;
  }
}//Namespace
