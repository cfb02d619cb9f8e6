using System;

namespace obmeno.constant
{
	/// <summary>
	/// The keys of a request sent to the streaming server through a socket connector.
	/// </summary>
	public static class AppxParamConstant
	{
		public const string APPX_CMD_TYPE = "cmd_type";
		public const string APPX_CUSTOM_NAME = "custom_name";
		public const string APPX_MODULE_ID = "module_id";
	}
}
