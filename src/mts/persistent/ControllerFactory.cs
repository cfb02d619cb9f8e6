using lib.service;
using obmeno.riskcontrol;

namespace mts.persistent
{
	/// <summary>Hands the server stubs the controllers they call, from the server services by name.</summary>
	public class ControllerFactory
	{
		public const string RCController = "MTS.RCController";

		public static IRCController _RCController()
		{
			return (IRCController)ObjectRepository.getServerService(RCController);
		}
	}
}
