using System;
using lib.info;

namespace lib.bizlet
{
	public class EibBSHelper
	{
		/// <summary>The server's time.</summary>
		public static DateTime getCurrentTime()
		{
			return ClientInfo.CurrentDBEngine.getSysDateTime();
		}
	}
}
