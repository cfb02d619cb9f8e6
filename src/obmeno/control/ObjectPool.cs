using System.Collections.Generic;

namespace obmeno.control
{
	/// <summary>
	/// A pool of objects of one kind (e.g. the server group rows of a price quote connector), kept
	/// in the order they were added.
	/// </summary>
	public class ObjectPool<T> : List<T>
	{
	}
}
