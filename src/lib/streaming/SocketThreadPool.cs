using System.Threading;

namespace lib.streaming
{
	/// <summary>Runs the handlers of what a connector received on the threads of the process's thread pool.</summary>
	public class SocketThreadPool
	{
		public void invokeThread(WaitCallback a_func, object a_state)
		{
			ThreadPool.QueueUserWorkItem(a_func, a_state);
		}
	}
}
