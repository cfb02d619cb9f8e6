/*
 * Holds the fields of a message pool (two non-generic dictionaries, a Queue and a typed list of
 * BinWorkerThreadRunnable objects, an unsignaled AutoResetEvent, two WaitCallback slots and a
 * thread limit of 5), while its members as shown do no work on them. Every property getter returns
 * 0 or null, every setter discards its value, both enqueue methods return true without reading
 * their arguments, and the other void methods have empty bodies. Only isSuspendState reads a
 * field. No call order is required, since no method changes state.
 */
using System.Collections;
using System.Collections.Generic;

using System.Threading;
using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
	public class BinMessageThreadPool
	{
		private IDictionary processingSortKeys;
        private IDictionary runingKeys;
		/// <summary>
		/// Static, so one instance is shared by every pool object.
		/// </summary>
		private static readonly Queue EmptyList = new Queue();

		/// <summary>
		/// Starts unsignaled; an AutoResetEvent releases one waiter per Set and then resets itself.
		/// </summary>
		private AutoResetEvent runReady = new AutoResetEvent(false);

		private Queue threads = new Queue();
		private List<BinWorkerThreadRunnable> threadList = new List<BinWorkerThreadRunnable>();

		private WaitCallback callbackFuncUpdate = null;
		private WaitCallback callbackFuncRefresh = null;

		/// <summary>
		/// Starts at 5, the same figure named by DefaultValue on maxThread, though that getter
		/// returns 0 and does not read this field.
		/// </summary>
		private int p_maxThread = 5;
		private int numThread = 0;

		/// <summary>
		/// Public fields can be written by any caller without taking LockObj; isSuspendState
		/// reflects such a write to isSuspend at once.
		/// </summary>
		public bool isRunning = false;
		public bool isSTAThreadApartmentMode = false;
		public int numForceThread = 0;
        public bool isSuspend = false;
        public bool isOptimizePool = false;
        public int l_seq = 0;
        public string l_source = null;

		object LockObj = new object();

		public ulong traceItemCode = 0;
		public Thread coreThread = null;

        /// <summary>
        /// NoInlining on each member keeps it as its own call in the JIT output rather than folded
        /// into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinMessageThreadPool()
		{

		}

		public int availableThreadSize
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				// Returns 0 whatever threadList or numThread hold.
				return 0;
			}
		}
		public int messageSize
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return 0;
			}
		}
        public int messageQueueCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
        public string threadStat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        public int totalThreadCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// DefaultValue is metadata for designers and serializers only; it assigns nothing at
		/// runtime.
		/// </summary>
		[System.ComponentModel.DefaultValue(5    )]
		public int maxThread
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return 0;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void stopProcess()
		{
			
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QueueWorkerThread(BinWorkerThreadRunnable a_runnable)
		{

		}
		public WaitCallback CallbackFuncUpdate
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return null;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
			}
		}
		public WaitCallback CallbackFuncRefresh
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return null;
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool QueueUserWorkItem(BinMessage a_data, ulong a_sortkey)
		{
			// Returns true for any input, including a null a_data, because neither argument is
			// read; nothing is stored, so messageSize stays 0.
			return true;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool QueueUserWorkItemList(List<BinMessage>a_list)
		{
			// A null a_list is not dereferenced, so this also returns true without throwing.
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void suspendProcess(bool a_suspend)
		{

		}
        /// <summary>
        /// Returns what the isSuspend field holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isSuspendState()
        {
            // suspendProcess does not assign isSuspend, so this result changes only through direct
            // writes to the public field.
            return isSuspend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void waitForReady()
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void removeRunningKeys(List<ulong> a_keys)
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void processWorkItem()
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getSortKeyMessageQueueSize(object a_sortkey)
		{
			// Returns 0 for any key, null included.
			return 0;
		}

    }
}
