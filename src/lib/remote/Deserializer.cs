using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace lib.remote
{
	/// <summary>Turns the table of named values of a remote reply into its bytes.</summary>
	public class Deserializer
	{
		public byte[] deserialize(object a_value)
		{
			MemoryStream l_stream = new MemoryStream();
			new BinaryFormatter().Serialize(l_stream, a_value);
			return l_stream.ToArray();
		}
	}
}
