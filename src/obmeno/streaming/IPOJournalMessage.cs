/*
 * Serializable streaming message that carries a data table tagged with a site id and an account
 * id. It also has a public action code that starts as the refresh action.
 */
using System;
using System.Data;

using lib.streaming;
using lib.runctrl;

namespace obmeno.streaming
{
  [Serializable]
  public class IPOJournalMessage : StreamingMessage
  {
    public string actionCode;

    private string _siteId;
    private string _accId;
    private DataTable _data;


    public IPOJournalMessage(string a_site, string a_acc, DataTable a_table)
      : base()
    {
      // Setting default action as refresh
      actionCode = Constant.ipoALM.ACT_REFRESH;

      // The values are stored as given and exposed read-only; the table is kept by reference, not
      // copied.
      _siteId = a_site;
      _accId = a_acc;
      _data = a_table;
    }


    public string siteId
    {
      get { return _siteId; }
    }

    public string accId
    {
      get { return _accId; }
    }

    public DataTable data
    {
      get { return _data; }
    }
  }
}
