using System;
using System.Collections.Generic;

namespace lib.remote
{
	/// <summary>
	/// The base of a service implementation that a remote stub (AbstractServiceImpl.ServiceImpl) calls.
	/// The stub's handlers take their arguments from the call's bytes and put the result into the reply
	/// with byteArrayDecode and byteArrayEncode (obmeno.Binary.Version: one serialized block a value).
	/// </summary>
	public class ServiceImpl
	{
		/// <summary>Reads the first value of a_data into a_value and returns the bytes after it.</summary>
		public byte[] byteArrayDecode<T>(byte[] a_data, out T a_value)
		{
			int l_offset = 0;
			a_value = (T)obmeno.Binary.Version.readSerializableObject(typeof(T), a_data, ref l_offset);
			byte[] l_rest = new byte[a_data.Length - l_offset];
			Buffer.BlockCopy(a_data, l_offset, l_rest, 0, l_rest.Length);
			return l_rest;
		}

		public void byteArrayEncode<T>(T a_value, out byte[] a_data)
		{
			a_data = obmeno.Binary.Version.append(new byte[0], (object)a_value);
		}
	}
}
