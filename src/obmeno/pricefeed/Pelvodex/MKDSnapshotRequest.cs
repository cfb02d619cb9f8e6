using System;
using System.Collections.Generic;
using System.Threading;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// Hold the MKD Snapshot request.
  /// </summary>
  public class MKDSnapshotRequest
  {
    AutoResetEvent _responseReady = new AutoResetEvent(false);
    Exception _exception = null;
    Dictionary<string, MarketData> _data = new Dictionary<string,MarketData>();

    /// <summary>
    /// The request id, unique within the process.
    /// </summary>
    public int SeqNum
    {
      get;
      set;
    }
    /// <summary>
    /// The number of outstanding product record need to be receive, so that all the request can complete. 
    /// </summary>
    public int OutstandingProductCnt
    {
      get;
      set;
    }
    /// <summary>
    /// Query result data.
    /// </summary>
    public Dictionary<string, MarketData> Data
    {
      get { return _data; }
    }

    /// <summary>
    /// Construct the request with the sequence number.
    /// </summary>
    /// <param name="a_seq">The request id</param>
    public MKDSnapshotRequest(int a_seq)
    {
      SeqNum = a_seq;
    }
    /// <summary>
    /// Wait for the snapshot to come back.
    /// </summary>
    /// <param name="a_timeout_msec"></param>
    public void waitForResponse(int a_timeout_msec)
    {
      if (a_timeout_msec == 0)
      {
        _responseReady.WaitOne();
      }
      else
      {
        if (!_responseReady.WaitOne(a_timeout_msec, false))
          throw new TimeoutException("MKD snapshot request timed out.");
      }
      if (_exception != null)
        throw _exception;
    }
    public void setResponse(TxtMessage a_msg)
    {
    }
  }// Class
}//Namespace
