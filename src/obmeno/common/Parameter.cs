using System.Collections;

namespace obmeno.common
{
	/// <summary>
	/// Parameters shared by the whole client: pub_cache holds the published values by name (a client's
	/// limit settings put theirs there), readable from any thread.
	/// </summary>
	public class Parameter
	{
		public static readonly Hashtable pub_cache = Hashtable.Synchronized(new Hashtable());
	}
}
