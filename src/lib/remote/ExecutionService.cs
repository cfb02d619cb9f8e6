namespace lib.remote
{
	/// <summary>A service implementation that is run through a descriptor saying where it runs (locally or on the server).</summary>
	public class ExecutionService : ServiceImpl
	{
		public ServiceDescriptorImpl ServiceDescriptorImpl = new ServiceDescriptorImpl();
	}
}
