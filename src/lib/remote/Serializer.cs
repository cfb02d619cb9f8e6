using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace lib.remote
{
	/// <summary>Turns the bytes of a remote call (a serialized table of named values) back into the table.</summary>
	public class Serializer
	{
		public object serialize(byte[] a_data)
		{
			return new BinaryFormatter().Deserialize(new MemoryStream(a_data));
		}
	}
}
