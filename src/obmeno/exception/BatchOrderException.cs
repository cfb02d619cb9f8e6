/*
 * Carries a message plus the client account id and an inner AppException, and keeps both through
 * serialization under fixed keys.
 */
using lib.exception;
using lib.util;
using System;
using System.Data;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace obmeno.exception
{
	[Serializable]
	public class BatchOrderException: AppException
	{
		/// <summary>
		/// Public and not set by any constructor, so the thrower has to assign it after
		/// construction; it stays null otherwise.
		/// </summary>
		public string client_acc_id;
		public AppException appException;

		/// <summary>
		/// The same key has to be used when writing and when reading, or deserialization fails to
		/// find the value.
		/// </summary>
		private const string propertyKeyClient = "client_acc_id";
		private const string propertyKeyAppException = "appException";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BatchOrderException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Reads back the two values that GetObjectData wrote, after the base has restored its own
		/// state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected BatchOrderException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			appException = (AppException)info.GetValue(propertyKeyAppException, typeof(AppException));
			client_acc_id = (string)info.GetValue(propertyKeyClient, typeof(string));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(propertyKeyAppException, appException);
			info.AddValue(propertyKeyClient, client_acc_id);
		}

	}
}
