namespace obmeno.interfaces
{
	/// <summary>
	/// The order routers of the server (MTSServiceNames.OrderRouterController).
	/// </summary>
	public interface IOrderRouterController
	{
		string findRouterStatus(string a_router_id);

		void startRouter(string a_router_id);

		void stopRouter(string a_router_id);
	}
}
