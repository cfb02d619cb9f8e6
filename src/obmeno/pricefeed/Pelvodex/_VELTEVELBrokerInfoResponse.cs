/*
 * Nested response shape: a list of entries, each an id with an info block holding three names and
 * an index of records, each made of an integer id, an integer list and three strings.
 */
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
  public class VELTEVELBrokerInfoJsonResponse
  {
    public List<VELTEVELBrokerInfoJsonContent> ws;
  }
  public class VELTEVELBrokerInfoJsonContent
  {
    public string id;
    public VELTEVELInfo ct;
  }
  public class VELTEVELInfo
  {
    public string name;
    public string tcname;
    public string scname;
    public List<VELTEVELBrokerInfo> index;
  }
  public class VELTEVELBrokerInfo
  {
    public int pid;
    public List<int> b;
    public string n;
    public string tn;
    public string sn;
  }
}//Namespace
