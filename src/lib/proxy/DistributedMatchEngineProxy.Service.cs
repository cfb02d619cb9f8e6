using obmeno.match;

namespace lib.proxy
{
	/// <summary>
	/// The other half of the match engine's server stub: the inner stub that the handlers call
	/// forwards to the match engine (host) of the stub that made it.
	/// </summary>
	public partial class DistributedMatchEngineProxy
	{
		/// <summary>The server's match engine that the stub serves.</summary>
		public IDistributedMatchEngine host;

		private DistributedMatchEngineProxy m_outer;

		public void setDistributedMatchEngineProxy_setService(DistributedMatchEngineProxy a_outer)
		{
			m_outer = a_outer;
		}

		public void addRequest(IMatchOrderRequest a_request)
		{
			m_outer.host.addRequest(a_request);
		}
	}
}
