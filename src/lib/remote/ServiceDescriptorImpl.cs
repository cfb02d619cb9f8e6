namespace lib.remote
{
	/// <summary>How an ExecutionService is run.</summary>
	public class ServiceDescriptorImpl
	{
		public ImplType ImplType = ImplType.Local;
	}
}
