namespace lib.service
{
	/// <summary>
	/// A client-side service object (a bridge or proxy) that connects to its server service on demand.
	/// </summary>
	public interface IService
	{
		void connectServerService();
	}
}
