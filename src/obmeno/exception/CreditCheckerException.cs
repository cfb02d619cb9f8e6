/*
 * Reports a single violated trading limit, together with the client account id, and keeps the id
 * through serialization.
 */
using System;
using System.Data;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using lib.exception;
using lib.util;

namespace obmeno.exception
{
	/// <summary>
	/// Summary description for CreditCheckerException.
	/// </summary>
	[Serializable]
	public class CreditCheckerException: AppException
	{
		public string client_acc_id;

		/// <summary>
		/// The limit code is not stored in its own field; it exists only inside the single value
		/// handed to the base, prefixed as "=TradingLimit.".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerException(string a_limit_code, string a_client_acc_id) : 
			base("Error.ViolateTradingLimit", new string[] { "=TradingLimit."+a_limit_code})
		{
			client_acc_id = a_client_acc_id;
		}

		/// <summary>
		/// Leaves client_acc_id null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerException(string a_limit_code) : this(a_limit_code, null)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CreditCheckerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key "client_acc_id" must match the one written in GetObjectData.
			client_acc_id = (string)info.GetValue("client_acc_id", typeof(string));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData (info, context); 
			info.AddValue("client_acc_id", client_acc_id); 
		}
	}
}
