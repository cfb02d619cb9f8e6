/*
 * Hands single items to the pool's CallbackFunc on a set of NPWorkerThreadRunnable workers, each
 * on its own background thread. Workers enter the idle queue through QueueWorkerThread, which each
 * worker also calls on itself after every pass. QueueUserWorkItem takes an idle worker under
 * LockObj, gives it a one-item list and signals it. The worker calls the callback, frees the
 * socket sort key taken from the first item and rejoins the idle queue. stopProcess marks the pool
 * stopped and wakes waiting workers with null.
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
	public class NewPacketThreadPool
	{

		/// <summary>
		/// Socket sort key mapped to a Queue; freeAllSortKey removes an entry after a worker pass,
		/// and getSortKeyMessageQueueSize reads queue lengths.
		/// </summary>
		private IDictionary processingSortKeys;
		private static readonly Queue EmptyList = new Queue(); 
		private AutoResetEvent runReady = new AutoResetEvent(false);
		/// <summary>
		/// Idle workers in the order they became idle, guarded by LockObj; a worker is dequeued
		/// from here for each accepted item.
		/// </summary>
		private Queue threads = new Queue();
		
		private Queue messages = new Queue();
		
		/// <summary>
		/// Every worker that has been queued, used by threadStat and stopProcess; a worker is added
		/// once.
		/// </summary>
		private List<NPWorkerThreadRunnable> threadList = new List<NPWorkerThreadRunnable>();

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
		
		public NewPacketThreadPool()
		{
			this.processingSortKeys = new Hashtable();
		}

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

		public int messageSize 
		{
			get
			{
				return this.messages.Count;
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
				if ( this.threadList.Count == 0 )
				{
					// Before any worker is known, busy is maxThread minus idle workers: maxThread
					// 5 with 2 idle logs BusyThread[3]. This branch only logs and then returns an
					// empty string.
					int l_count = this.maxThread - this.availableThreadSize;

					if ( l_count > 0 )
					{
						this.debugOut("BusyThread[{0}]", l_count);
					}
					else 
					{
						this.debugOut("Waiting Threads[{0}]", this.messages.Count);
					}
				}
				else
				{
					StringBuilder l_sb = new StringBuilder();

					foreach ( NPWorkerThreadRunnable l_runnable in this.threadList )
					{
						// Appends each worker's ThreadState as its integer with no separator; a
						// waiting background thread gives 36 (Background 4 plus WaitSleepJoin 32).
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
				// Sets take effect only after stopProcess has set isRunning false; while the pool
				// runs they are ignored.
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

			foreach ( NPWorkerThreadRunnable l_runnable in this.threadList )
			{
				if ( l_runnable.getThreadState == System.Threading.ThreadState.WaitSleepJoin )
				{
					// A worker woken with null calls the callback once with null and then
					// returns to the idle queue.
					l_runnable.run(null);
				}
			}
		}
		
		
		public void QueueWorkerThread(NPWorkerThreadRunnable a_runnable)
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
					// numThread counts distinct workers, because of the Contains check.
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

		// 子器的壽命不會比父器的壽命長 [improve childrend life time]
		public bool QueueUserWorkItem( object a_data )
		{
			lock(LockObj)
			{
				// While the pool is stopped or with no idle worker the item is refused and false is
				// returned. Callers must retry or drop it, because nothing is queued.
				if ( !this.isRunning || this.threads.Count == 0 )
				{
					return false;
				}

				NPWorkerThreadRunnable l_runnable = (NPWorkerThreadRunnable) this.threads.Dequeue();

				// The single item is wrapped in a fresh list, so the worker calls the callback
				// exactly once with it.
				l_runnable.run(new List<Object>{a_data});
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
			// -1 marks an unknown key, which keeps it apart from a known key with an empty queue.
			if ( this.processingSortKeys.Contains(a_sortkey) )
			{
				Queue l_queue = (Queue)this.processingSortKeys[a_sortkey];

				return l_queue.Count;
			}

			return -1;
		}
		
	}

	public partial class NPWorkerThreadRunnable
	{
		/// <summary>
		/// Auto-reset, so each run(list) releases one pass of the loop; a Set that arrives while
		/// the worker is busy stays signalled and releases the next pass.
		/// </summary>
		private AutoResetEvent readyForRun = new AutoResetEvent(false);

		private List<Object> seqQueue;

		private NewPacketThreadPool pool;
		
		private Thread runningThread;
		
		#region constructor
		
		public NPWorkerThreadRunnable(NewPacketThreadPool a_pool)
		{
			this.pool = a_pool;

			// The thread starts in the constructor and blocks on readyForRun at once; as a
			// background thread it does not keep the process alive.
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

				// Reading this property also sets the thread's priority to Highest.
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

				// The callback is read on each pass, so a change to CallbackFunc applies from the
				// next item.
				WaitCallback callback = this.pool.CallbackFunc;

				try
				{
					if ( this.seqQueue != null )
					{
						foreach ( Object o in this.seqQueue )
						{
							callback(o) ;
						}
					}
					else
					{
						callback(null);
					}
				}
				catch ( Exception ex )
				{
					this.debugOut("callback(data):"+ex.Message);
					writeException(ex);
				}
				finally
				{
					if ( this.seqQueue != null )
					{
						// The sort key is read from the first item as
						// NPPacketListener.NewPacketReceiveEventArgs and freed in the pool.
						this.pool.freeAllSortKey( (seqQueue[0] as NPPacketListener.NewPacketReceiveEventArgs).sortKey );
					}
					
					// Rejoining the idle queue in finally returns the worker even when the
					// callback throws.
					this.pool.QueueWorkerThread(this);
				}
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
		public void run( List<Object> a_queue )
		{
			this.seqQueue = a_queue;
			this.readyForRun.Set();
		}

		#endregion
	}
}
