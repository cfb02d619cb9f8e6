/*
 * Holds one worker's state (an unsignaled AutoResetEvent, a list of ulong keys, a list of Queue
 * objects and a slot for its BinMessageThreadPool) while its members as shown leave that state
 * untouched. The constructor ignores a_pool, so pool stays null, and both run overloads and
 * waitForReady have empty bodies. Every member carries NoInlining.
 */
using System.Collections;
using System.Collections.Generic;

using System.Threading;
using obmeno.pricefeed.Pelvodex;
using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
    public class BinWorkerThreadRunnable
    {
        private AutoResetEvent readyForRun = new AutoResetEvent(false);
        private List<ulong> keyList = new List<ulong>();
        private List<Queue> seqQueue = new List<Queue>();
        private BinMessageThreadPool pool = null;

        public Thread runningThread = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BinWorkerThreadRunnable(BinMessageThreadPool a_pool)
        {

        }

        public ThreadState getThreadState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stopped is reported even when runningThread is set, since that field is not
                // consulted.
                return ThreadState.Stopped;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void run()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void waitForReady()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void run(List<ulong> a_keys, List<Queue> a_queue)
        {

        }


    }
}
