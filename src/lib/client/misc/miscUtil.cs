using System.Data;
using lib.util;

namespace lib.client.misc
{
	/// <summary>
	/// Small helpers of the client screens.
	/// </summary>
	public class miscUtil
	{
		/// <summary>Writes a debug line (Library.debugOut); a data set is written as its XML.</summary>
		public static void debugOut(object a_msg)
		{
			Library.debugOut(typeof(miscUtil), a_msg is DataSet ? ((DataSet)a_msg).GetXml() : a_msg);
		}
	}
}
