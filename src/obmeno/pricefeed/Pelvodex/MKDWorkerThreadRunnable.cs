/*
 * Pairs a worker with one MarketDataThreadPool. The worker blocks on its own auto-reset event and,
 * once it is signalled, puts itself back in the pool's idle queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace obmeno.pricefeed.Pelvodex
{
  public class MKDWorkerThreadRunnable
  {
    /// <summary>
    /// Starts unsignalled, so waitForReady blocks until some caller sets it; because it is
    /// auto-reset, each Set releases exactly one wait.
    /// </summary>
    AutoResetEvent readyForRun = new AutoResetEvent(false);
    List<ulong> keyList = new List<ulong>();
    List<Queue> seqQueue = new List<Queue>();

    MarketDataThreadPool pool = null;
    Thread runningThread = null;

    /// <summary>
    /// Make sure it assigned at before it is run by the ThreadPool.
    /// </summary>
    public ThreadState getThreadState
    {
      // Always reports Suspended, whatever the worker is doing.
      get { return ThreadState.Suspended; }
    }
    public MKDWorkerThreadRunnable(MarketDataThreadPool a_pool)
    {
      pool = a_pool;

    }
    /// <summary>
    /// Output msg with parameters.
    /// </summary>
    /// <param name="a_msg">The message to be outputted.</param>
    /// <param name="a_param">The parameter to be used.</param>
    private void debugOut(object a_msg, params object[] a_param)
    {
    }
    /// <summary>
    /// Run this thread in the thread pool to process the work items.
    /// </summary>
    private void run()
    {
    }
    private void waitForReady()
    {
      try
      {
        readyForRun.WaitOne();
        // Reached only after the event fires; QueueWorkerThread lowers the pool's assigned count
        // and enqueues this worker under the queue's lock.
        pool.QueueWorkerThread(this);
      }
      catch (Exception eee)
      {
      }
    }
    /// <summary>
    /// Assign a list of sortkeys and sequences to run by this thread.
    /// </summary>
    /// <param name="a_keys">List of sortkeys</param>
    /// <param name="a_queue">List of message sequence, correspionding to sortKey</param>
    public void run(List<ulong> a_keys, List<Queue> a_queue)
    {
    }
  }
}
