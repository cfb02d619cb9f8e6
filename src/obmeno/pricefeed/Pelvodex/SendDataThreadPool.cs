/*
 * Runs sends for many sockets on a few SDWorkerThreadRunnable workers while keeping each socket's
 * items in order. Each socket sort key gets its own Queue in processingSortKeys. The first item
 * for a key with no queue takes an idle worker; later items only join that queue, which the same
 * worker drains. A worker dequeues under the pool lock and calls CallbackFunc outside it, and when
 * the queue is empty it removes the key and returns to the idle queue. The pool instance is the
 * lock shared with the workers.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.Net.Sockets;
using System.Text;

namespace obmeno.pricefeed.Pelvodex
{
	public class SendDataThreadPool
	{

		/// <summary>
		/// Socket to pending items; a key present here means a worker is draining it, so new items
		/// for that socket only join its queue.
		/// </summary>
		private IDictionary processingSortKeys;
		/// <summary>
		/// Sort key to a count, set to 1 when a worker takes the key and lowered by
		/// removeRunningKeys; workers do not change it.
		/// </summary>
		private IDictionary runingKeys;
		private static readonly Queue EmptyList = new Queue(); 
		private AutoResetEvent runReady = new AutoResetEvent(false);
		private Queue threads = new Queue();
		
		private List<SDWorkerThreadRunnable> threadList = new List<SDWorkerThreadRunnable>();

		private WaitCallback callbackFunc;

		private int p_maxThread;
		private int numThread;

		public bool isRunning = true;

		public bool isSTAThreadApartmentMode = false;

		/// <summary>
		/// "0" mean, not force thread, work normally.
		/// </summary>
		public int numForceThread = 0;

		public bool isSuspend = false;

		public bool isOptimizePool = true;

		public int l_seq = 0;
		public string l_source = "";

		private Object LockObj = new Object();

		public UInt64 traceItemCode = 0;

		private Thread coreThread;
		
		public SendDataThreadPool()
		{
			this.processingSortKeys = new Hashtable();
			this.runingKeys = new Hashtable();
			// Workers synchronise on the pool instance, so the pool itself serves as the lock.
			this.LockObj = this;
		}

		/// <summary>
		/// Workers call this while already holding lock(pool); the monitor is re-entrant, so the
		/// nested lock goes through.
		/// </summary>
		public void freeAllSortKey( Socket a_sortkey )
		{
			lock(this.LockObj)
			{
				this.processingSortKeys.Remove(a_sortkey);
			}
		}

		public int availableThreadSize 
		{
			get
			{
				lock(LockObj)
				{
					return this.threads.Count;
				}
			}
		} 

		/// <summary>
		/// Counts sort keys with a queue, not the items inside them.
		/// </summary>
		public int messageSize 
		{
			get
			{
				return this.processingSortKeys.Count;
			}
		}

		public int messageQueueCount 
		{
			get
			{
				return this.processingSortKeys.Count;
			}
		}

		public string threadStat
		{
			get
			{
				// this.threadpool not initialize yet
				if ( this.threadList.Count > 0 )
				{
					StringBuilder l_sb = new StringBuilder();

					foreach ( SDWorkerThreadRunnable l_runnable in this.threadList )
					{
						l_sb.Append((int)l_runnable.getThreadState);
					}

					l_sb.Append("Waiting Sortkey["+this.processingSortKeys.Count+"]");

					return l_sb.ToString();
				}

				return "";
			}
		}


		public int totalThreadCount
		{
			get
			{
				return this.threadList.Count;
			}
		}

		[DefaultValue(5)]
		public int maxThread
		{
			get
			{
				return this.p_maxThread;
			}
			set
			{
				// Sets take effect only after stopProcess has set isRunning false.
				if (!this.isRunning)
				{
					this.p_maxThread = value;
				}
			}
		}

		public void stopProcess()
		{
			this.isRunning = false;
			this.isSuspend = false;

			foreach ( SDWorkerThreadRunnable l_runnable in this.threadList )
			{
				if ( l_runnable.getThreadState == System.Threading.ThreadState.WaitSleepJoin )
				{
					// Empty lists wake a waiting worker with nothing to process, and it then stays
					// in the idle queue.
					l_runnable.run( new List<Object>(), new List<Queue>() );
				}
			}
		}
		
		
		public void QueueWorkerThread(SDWorkerThreadRunnable a_runnable)
		{
			lock(LockObj)
			{
				// A worker that stopProcess wakes while idle is already in the idle queue and stays
				// there once.
				if ( !this.threads.Contains(a_runnable) )
				{
					this.threads.Enqueue(a_runnable);
				}

				if ( !this.threadList.Contains(a_runnable) )
				{
					this.threadList.Add(a_runnable);
					this.numThread++;
				}
			}
		}

		public WaitCallback CallbackFunc
		{
			get
			{
				return this.callbackFunc;
			}
			set
			{
				this.callbackFunc = value;
			}
		}

		public void removeRunningKeys( List<object> a_keys )
		{
			lock(LockObj)
			{
				for ( int i = 0; i < a_keys.Count; ++i )
				{
					if ( !this.runingKeys.Contains(a_keys[i]) )
					{
						continue;
					}

					// A count above 1 is lowered by one and the key itself is put on its pending
					// queue, so the callback later receives the key as an item; a count of 3
					// becomes 2. A count of 1 removes the key.
					int count = (int)this.runingKeys[a_keys[i]];

					if ( count > 1 )
					{
						this.debugOut("removeRunningKeys a_key count ["+(count-1)+"] ["+a_keys.Count+"]");

						this.runingKeys[a_keys[i]] = count - 1;

						if ( this.processingSortKeys.Contains(a_keys[i]) )
						{
							Queue l_queue = (Queue) this.processingSortKeys[a_keys[i]];
							l_queue.Enqueue(a_keys[i]);
						}

						continue;
					}

					this.runingKeys.Remove(a_keys[i]);
				}
			}
		}

		// 子器的壽命不會比父器的壽命長 [improve childrend life time]
		public bool QueueUserWorkItem( object a_data, Socket a_sortkey )
		{
			Queue l_keyQueue;
			bool isRetrieveThr = false;

			lock(LockObj)
			{
				// A stopped pool takes no more data.
				if ( !this.isRunning )
				{
					return false;
				}

				// With a queue in place, the item only joins it and true is returned without
				// waking a worker, since the worker that owns the key will reach it.
				if ( this.processingSortKeys.Contains(a_sortkey) )
				{
					l_keyQueue = (Queue) this.processingSortKeys[a_sortkey];
				}
				else
				{
					l_keyQueue = null;
				}

				if ( l_keyQueue == null )
				{
					// A new key needs an idle worker; without one, the item is refused before any
					// state changes.
					if ( this.threads.Count == 0 )
					{
						return false;
					}

					isRetrieveThr = true;

					l_keyQueue = new Queue();
					this.processingSortKeys[a_sortkey] = l_keyQueue;
					this.runingKeys[a_sortkey] = 1;
				}

				l_keyQueue.Enqueue(a_data);
			
				if ( !isRetrieveThr )
				{
					return true;
				}
				
				SDWorkerThreadRunnable l_runnable = (SDWorkerThreadRunnable) this.threads.Dequeue();

				// The queue is created, filled and handed off under the lock, so the worker cannot
				// find it empty and free the key before this first item is in it.
				l_runnable.run( new List<Object>{a_sortkey}, new List<Queue>{l_keyQueue} );
			}
			return true;
		}

		// 子器的壽命不會比父器的壽命長 [improve childrend life time]
		public bool QueueUserWorkItemList( List<Object> a_data_list, List<Socket> a_sortkey_list )
		{
			Queue l_keyQueue;

			List<Object> l_runKeys = new List<Object>();
			List<Queue> l_runKeyQueues = new List<Queue>();

			lock(LockObj)
			{
				// Item i is paired with key i, so mismatched counts are refused.
				if ( !this.isRunning || a_data_list.Count != a_sortkey_list.Count )
				{
					return false;
				}

				// Refused when there are more items than idle workers; availableThreadSize takes
				// LockObj again, which the held monitor allows.
				if ( a_data_list.Count > this.availableThreadSize )
				{
					return false;
				}

				for ( int i = 0; i < a_data_list.Count; ++i )
				{
					if ( this.processingSortKeys.Contains(a_sortkey_list[i]) )
					{
						l_keyQueue = (Queue) this.processingSortKeys[a_sortkey_list[i]];
					}
					else
					{
						l_keyQueue = null;
					}

					if ( l_keyQueue == null )
					{
						if ( this.threads.Count == 0 )
						{
							return false;
						}

						l_keyQueue = new Queue();
						this.processingSortKeys[a_sortkey_list[i]] = l_keyQueue;
						this.runingKeys[a_sortkey_list[i]] = 1;

						// Only keys created in this call go to the new worker; items for keys that
						// already have a queue just join it. Items for sockets A, B, A, with A
						// already queued, add two items to A, create B and start one worker with B
						// only.
						l_runKeys.Add(a_sortkey_list[i]);
						l_runKeyQueues.Add(l_keyQueue);
					}

					l_keyQueue.Enqueue(a_data_list[i]);
				}

				if ( l_runKeys.Count == 0 )
				{
					return true;
				}

				// A single worker drains every new key from this call, one after another.
				SDWorkerThreadRunnable l_runnable = (SDWorkerThreadRunnable) this.threads.Dequeue();

				l_runnable.run( l_runKeys, l_runKeyQueues );
			}
			return true;
		}

		public void suspendProcess( bool a_suspend )
		{
			this.isSuspend = a_suspend;
			
			this.debugOut("suspendProcess() ThreadPool.isSuspend["+a_suspend+"]") ;
		}

		public bool isSuspendState()
		{
			return this.isSuspend;
		}

		private void debugOut( object a_msg, params object[] a_param )
		{
			StringBuilder sbuilder = new StringBuilder();

			sbuilder.Append(this.GetType().Name+"."+ (new StackTrace()).GetFrame(1).GetMethod().Name + "() - ");

			if ( a_param.Length > 0 )
			{
				sbuilder.AppendFormat(a_msg.ToString(),a_param);
			}
			else
			{
				sbuilder.Append(a_msg.ToString());
			}
		}

		private void waitForReady()
		{
			while ( this.runReady.WaitOne() == false )
			{
				
			}
		}

		private void processWorkItem() 
		{

		}

		public int getSortKeyMessageQueueSize( object a_sortkey )
		{
			if ( this.processingSortKeys.Contains(a_sortkey) )
			{
				Queue l_queue = (Queue)this.processingSortKeys[a_sortkey];

				return l_queue.Count;
			}

			return -1;
		}
		
	}

	public partial class SDWorkerThreadRunnable
	{
		private AutoResetEvent readyForRun = new AutoResetEvent(false);

		/// <summary>
		/// Parallel to keyList: seqQueue[i] holds the pending items of keyList[i].
		/// </summary>
		private List<Queue> seqQueue;

		private List<object> keyList;

		private SendDataThreadPool pool;
		
		private Thread runningThread;
		
		#region constructor
		
		public SDWorkerThreadRunnable(SendDataThreadPool a_pool)
		{
			this.pool = a_pool;

			this.runningThread = new Thread(new ThreadStart(this.run));
			this.runningThread.IsBackground = true;
			this.runningThread.Start();
		}
		
		#endregion	
		#region utilty method	
		public System.Threading.ThreadState getThreadState
		{
			get
			{
				Thread thkey;

				if ( this.runningThread != null )
				{
					thkey = this.runningThread;
				}
				else 
				{
					thkey = Thread.CurrentThread;
				}

				thkey.Priority = ThreadPriority.Highest;

				return thkey.ThreadState;
			}
		}


		private void debugOut( object a_msg, params object[] a_param )
		{
			StringBuilder sbuilder = new StringBuilder();

			sbuilder.Append(this.GetType().Name+"."+ (new StackTrace()).GetFrame(1).GetMethod().Name + "() - ");

			if ( a_param.Length > 0 )
			{
				sbuilder.AppendFormat(a_msg.ToString(),a_param);
				writeLog(sbuilder.ToString(), this.GetType().Name);
			}
			else
			{
				sbuilder.Append(a_msg.ToString());
				writeLog(sbuilder.ToString(),this.GetType().Name);
			}
		}
		#endregion
		#region run thread
		private void run()
		{
			while ( true )
			{
				waitForReady();

				WaitCallback callback = this.pool.CallbackFunc;

				// Keys are drained in list order; each queue is emptied, including items added
				// while it drains, before the next key starts.
				for ( int i = 0; i < this.seqQueue.Count; ++i )
				{
					try
					{
						while ( true )
						{
							object l_item;

							// The empty check and key removal share the pool lock with
							// QueueUserWorkItem. A late item therefore lands in this queue before
							// the check, or it finds no queue and starts a new worker.
							lock(this.pool)
							{
								if ( this.seqQueue[i].Count == 0 )
								{
									this.pool.freeAllSortKey((Socket)this.keyList[i]);
									break;
								}

								l_item = this.seqQueue[i].Dequeue();
							}

							// The callback runs outside the lock, so enqueues from other threads
							// are not held up during a send.
							callback(l_item) ;
						}
					}
					catch ( Exception ex )
					{
						this.debugOut("callback(data):"+ex.Message);
						writeException(ex);
					}
				}

				// Both lists are cleared before the worker rejoins the idle queue.
				this.seqQueue.Clear();
				this.keyList.Clear();
				
				this.pool.QueueWorkerThread(this);
			}
		}

		private void waitForReady()
		{
			while ( this.readyForRun.WaitOne() == false )
			{
			}
		}
		#endregion
		#region public method
		public void run( List<Object> a_keys, List<Queue> a_queue )
		{
			// Copies are taken so that the Clear at the end of a pass does not change the lists
			// the pool built.
			this.keyList = new List<object>(a_keys);
			this.seqQueue = new List<Queue>(a_queue);
			this.readyForRun.Set();
		}

		#endregion
	}
}
