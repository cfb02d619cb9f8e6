using System.Collections.Generic;

namespace lib.util.ipcs
{
	/// <summary>
	/// Product codes shared between the client processes, by exchange and code.
	/// </summary>
	public class ProductCodeDict : Dictionary<string, string>
	{
	}
}
