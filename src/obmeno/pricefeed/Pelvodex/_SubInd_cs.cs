/*
 * Response shape with a result code, a count and three lists of one item type; each item carries
 * three groups of four string fields.
 */
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
  public class SubIndJsonReponse
  {
    public int re;
    public int cnt;
    public List<SubIndItem> srl;
    public List<SubIndItem> irl;
    public List<SubIndItem> sirl;
  }
  public class SubIndItem
  {
    public string stc;
    public string stne;
    public string stnb;
    public string stng;

    public string ic;
    public string ine;
    public string inb;
    public string ing;

    public string sic;
    public string sine;
    public string sinb;
    public string sing;
  }
}//Namespace
