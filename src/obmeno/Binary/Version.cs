using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace obmeno.Binary
{
	/// <summary>
	/// The byte form of the arguments and results of the remote calls (lib.proxy): each append adds
	/// one value at the end of the buffer, each read takes the next value from the offset and moves the
	/// offset past it. A string is its length (-1 for null) and its UTF-8 bytes; a boolean one byte; an
	/// enum its Int32 value; a string array its count (-1 for null) and its strings; a table or any other
	/// object its length (-1 for null) and its serialized form.
	/// </summary>
	public class Version
	{
		#region append
		public static byte[] append(byte[] a_data, string a_value)
		{
			return a_value == null ? appendBytes(a_data, BitConverter.GetBytes(-1)) : appendBlock(a_data, Encoding.UTF8.GetBytes(a_value));
		}

		public static byte[] append(byte[] a_data, bool a_value)
		{
			return appendBytes(a_data, new byte[] { (byte)(a_value ? 1 : 0) });
		}

		public static byte[] append(byte[] a_data, Enum a_value)
		{
			return appendBytes(a_data, BitConverter.GetBytes(Convert.ToInt32(a_value)));
		}

		public static byte[] append(byte[] a_data, string[] a_values)
		{
			byte[] l_data = appendBytes(a_data, BitConverter.GetBytes(a_values == null ? -1 : a_values.Length));
			if (a_values != null)
			{
				foreach (string l_value in a_values)
				{
					l_data = append(l_data, l_value);
				}
			}
			return l_data;
		}

		/// <summary>A table, a parameter row or any other serializable object.</summary>
		public static byte[] append(byte[] a_data, object a_value)
		{
			if (a_value == null)
			{
				return appendBytes(a_data, BitConverter.GetBytes(-1));
			}
			MemoryStream l_stream = new MemoryStream();
			if (a_value is DataTable)
			{
				((DataTable)a_value).RemotingFormat = SerializationFormat.Binary;
			}
			new BinaryFormatter().Serialize(l_stream, a_value);
			return appendBlock(a_data, l_stream.ToArray());
		}

		private static byte[] appendBlock(byte[] a_data, byte[] a_block)
		{
			return appendBytes(appendBytes(a_data, BitConverter.GetBytes(a_block.Length)), a_block);
		}

		private static byte[] appendBytes(byte[] a_data, byte[] a_bytes)
		{
			byte[] l_result = new byte[a_data.Length + a_bytes.Length];
			Buffer.BlockCopy(a_data, 0, l_result, 0, a_data.Length);
			Buffer.BlockCopy(a_bytes, 0, l_result, a_data.Length, a_bytes.Length);
			return l_result;
		}
		#endregion

		#region read
		public static string readString(byte[] a_data, ref int a_offset)
		{
			byte[] l_block = readBlock(a_data, ref a_offset);
			return l_block == null ? null : Encoding.UTF8.GetString(l_block);
		}

		public static bool readBoolean(byte[] a_data, ref int a_offset)
		{
			return a_data[a_offset++] != 0;
		}

		public static object readEnum(Type a_type, byte[] a_data, ref int a_offset)
		{
			int l_value = BitConverter.ToInt32(a_data, a_offset);
			a_offset += 4;
			return Enum.ToObject(a_type, l_value);
		}

		public static string[] readStringArray(byte[] a_data, ref int a_offset)
		{
			int l_count = BitConverter.ToInt32(a_data, a_offset);
			a_offset += 4;
			if (l_count < 0)
			{
				return null;
			}
			string[] l_values = new string[l_count];
			for (int i = 0; i < l_count; i++)
			{
				l_values[i] = readString(a_data, ref a_offset);
			}
			return l_values;
		}

		public static DataTable readDataTable(byte[] a_data, ref int a_offset)
		{
			return (DataTable)readSerializableObject(typeof(DataTable), a_data, ref a_offset);
		}

		/// <summary>The next serialized object (of a_type, which the caller casts to).</summary>
		public static object readSerializableObject(Type a_type, byte[] a_data, ref int a_offset)
		{
			byte[] l_block = readBlock(a_data, ref a_offset);
			if (l_block == null)
			{
				return null;
			}
			return new BinaryFormatter().Deserialize(new MemoryStream(l_block));
		}

		private static byte[] readBlock(byte[] a_data, ref int a_offset)
		{
			int l_length = BitConverter.ToInt32(a_data, a_offset);
			a_offset += 4;
			if (l_length < 0)
			{
				return null;
			}
			byte[] l_block = new byte[l_length];
			Buffer.BlockCopy(a_data, a_offset, l_block, 0, l_length);
			a_offset += l_length;
			return l_block;
		}
		#endregion
	}
}
