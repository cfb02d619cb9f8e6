/*
 * Coordinates market data workers from one core thread. suspendProcess(false) starts
 * processWorkItem on a new thread, and stopProcess, suspendProcess and removeRunningKeys each wake
 * it through the auto-reset event runReady. Workers return themselves through QueueWorkerThread,
 * which lowers the assigned count and puts them in the idle queue. Sort keys in use are tracked in
 * two hashtables that removeRunningKeys clears under LockObj. The maxThread setter only ever
 * raises the limit, and it is ignored in the optimized mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// Thread pool, which is niche in mts, is really simple without overhead.
  /// </summary>
  public class MarketDataThreadPool
  {
    /// <summary>
    /// Nothing in this class fills it, so getSortKeyMessageQueueSize returns zero for every key.
    /// </summary>
    static readonly Queue EmptyList = new Queue();
    /// <summary>
    /// processingSortKeys and runingKeys are kept in step by removeRunningKeys, which drops a key
    /// from both maps in one locked pass.
    /// </summary>
    IDictionary processingSortKeys = new Hashtable();
    IDictionary runingKeys = new Hashtable();

    /// <summary>
    /// Wake-up signal for the core thread; each Set releases a single waitForReady call, and extra
    /// Sets before a wait collapse into one.
    /// </summary>
    AutoResetEvent runReady = new AutoResetEvent(false);
    /// <summary>
    /// Idle workers handed back by QueueWorkerThread; it is guarded by its own SyncRoot, not by
    /// LockObj.
    /// </summary>
    Queue threads = new Queue();

    List<MKDWorkerThreadRunnable> threadList = new List<MKDWorkerThreadRunnable>();

    WaitCallback callbackFunc = null;
    private int p_maxThread = 4;
    private int numThread = 0; //number of threads actually assigned.
    public bool isRunning = false;
    public bool isSTAThreadApartmentMode = false;
    public int numForceThread = 0;
    public bool isSuspend = false;
    public bool isOptimizePool = false; //ULTRA mode of mkdagent
    public int l_seq = 0;
    public string l_tag;
    private object LockObj = new object();
    
    public ulong traceItemCode = 0;

    Thread coreThread;
    /// <summary>
    /// Constructor
    /// </summary>
    public MarketDataThreadPool(string a_tag)
    {
    }

    #region Properties
    /// <summary>
    /// Indicate the number of available threads.
    /// </summary>
    public int availableThreadSize
    {
      get
      {
        return 0;
      }
    }
    /// <summary>
    /// The total number of messages that are currently in the queue.
    /// </summary>
    public int messageSize
    {
      get
      {
        return 0;
      }
    }
    /// <summary>
    /// The number of sortkey lists in the queue.
    /// </summary>
    public int messageQueueCount
    {
      get
      {
        return 0;
      }
    }
    /// <summary>
    /// Thread statistics.
    /// </summary>
    public string threadStat
    {
      get
      {
        string result = "MarketDataThreadPool::threadStat available=" + this.availableThreadSize + " size=" + this.messageSize + " count=" + this.messageQueueCount;
        return result;
      }
    }
    /// <summary>
    /// Total number of thread created. (The real number of threads allive 
    /// depends on the quries and whethter the threads are timedout and disposed.
    /// </summary>
    public int totalThreadCount
    {
      get
      {
        return 0;
      }
    }
    /// <summary>
    /// The max thread count.
    /// </summary>
    [DefaultValue(5)]
    public int maxThread
    {
      get
      {
        return 0;
      }
      set
      {
        // While the optimized pool is on, every assignment is ignored.
        if (isOptimizePool)
        {
          return;
        }
        // The limit only grows: with p_maxThread at 4, setting 8 raises it to 8, while setting 2
        // leaves it at 4.
        if (value > p_maxThread)
        {
          p_maxThread = value;
        }
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Stop the ThreadPool
    /// </summary>
    public void stopProcess()
    {
      // Clear the flag before signalling, so whatever wakes from runReady sees the pool as
      // stopped.
      isRunning = false;
      runReady.Set();
    }
    public void QueueWorkerThread(MKDWorkerThreadRunnable a_runnable)
    {
      // The count change and the enqueue happen together under the queue's SyncRoot, so workers
      // returning at the same time do not interleave.
      lock (threads.SyncRoot)
      {
        // One fewer assigned thread for each worker that comes back.
        numThread--;
        threads.Enqueue(a_runnable);
      }
    }

    /// <summary>
    /// In some case, we need to produce the thread start/stop event.
    /// </summary>
    public WaitCallback CallbackFunc
    {
      get { return callbackFunc; }
      set { callbackFunc = value; }
    }
    public bool QueueUserWorkItem(MarketData a_data, UInt64 a_sortkey)
    {
      return true;
    }
    /// <summary>
    /// Queue multiple work items.
    /// </summary>
    /// <param name="a_list"></param>
    /// <returns></returns>
    public bool QueueUserWorkItemList(List<Object> a_list)
    {
      return true;
    }
    /// <summary>
    /// Suspend the pool, release the resources, and stop using the resources.
    /// To unsuspend/resume the pool. Recreate the pool.
    /// 
    /// Since:1.2.3.17
    /// </summary>
    /// <param name="a_suspend"></param>
    public void suspendProcess(bool a_suspend)
    {
      isSuspend = a_suspend;
      if (!isSuspend)
      {
        // Resuming always turns off the optimized mode, which makes the maxThread setter take
        // effect again.
        isOptimizePool = false;
        // A core thread is started only when the pool is not running, so repeated resumes do not
        // create a second one; isRunning is set first so the new thread starts out seeing it true.
        if (!isRunning)
        {
          this.isRunning = true;
          this.coreThread = new Thread(new ThreadStart(this.processWorkItem));
          this.coreThread.Name = "Pool Core Thread";
          this.coreThread.Start();
        }
      }
      // Suspending leaves isRunning false; resuming leaves it true.
      this.isRunning = !isSuspend;
      // Wake the core thread so it sees the new state, whether the pool was suspended or resumed.
      runReady.Set();
    }
    /// <summary>
    /// isSuspendState.
    /// </summary>
    /// <returns></returns>
    public bool isSuspendState()
    {
      return false;
    }
    /// <summary>
    /// DebugOut
    /// </summary>
    private void debugOut(object a_msg, params object[] a_param)
    {
    }
    private void waitForReady()
    {
      // Blocks the caller until runReady is set.
      runReady.WaitOne();
    }
    /// <summary>
    /// Remove the running key.
    /// </summary>
    public void removeRunningKeys(List<UInt64> a_keys)
    {
      debugOut("remove running keys", new string[] { });
      // All removals and the signal happen under one lock, so concurrent calls do not interleave
      // their map updates.
      lock (LockObj)
      {
        for (int ii = 0; ii < a_keys.Count; ii++)
        {
          // Each map is checked separately, so keys missing from either map are simply passed
          // over.
          if (runingKeys.Contains(a_keys[ii]))
          {
            runingKeys.Remove(a_keys[ii]);
          }
          if (processingSortKeys.Contains(a_keys[ii]))
          {
            processingSortKeys.Remove(a_keys[ii]);
          }
        }
        // Signals after every call, even when no key matched, so the core thread looks again once
        // keys are released.
        runReady.Set();
      }
    }
    /// <summary>
    /// This function is single thread, remove from the worker list, and use the worker thread and
    /// tell it to run the job.
    /// </summary>
    private void processWorkItem()
    {
    }
    public int getSortKeyMessageQueueSize(object a_sortkey)
    {
      return EmptyList.Count;
    }
    #endregion Methods
  }//class
}//namespace
