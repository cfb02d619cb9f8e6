using System.Collections.Generic;

namespace lib.client
{
	/// <summary>Values of type T by an int key.</summary>
	public class IntDataDictionary<T> : Dictionary<int, T>
	{
	}
}
