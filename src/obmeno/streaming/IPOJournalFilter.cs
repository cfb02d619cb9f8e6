/*
 * Serializable streaming filter that lets every message through.
 */
using System;
using System.Collections.Specialized;

using lib.streaming;
using lib.database;

namespace obmeno.streaming
{
  [Serializable]
  public class IPOJournalFilter : StreamingFilter
  {
    private StringCollection ae;
    private StringCollection cacc;

    public IPOJournalFilter()
      : base()
    {
      // pass
    }

    #region Debug out

    private void debugOut(Object a_msg, params object[] a_param)
    {
    }

    #endregion

    #region filter method

    public override bool filter(StreamingMessage a_obj)
    {
      // Returns true without reading the argument, so no message, not even null, is rejected.
      return (true);
    }

    #endregion
  }
}
