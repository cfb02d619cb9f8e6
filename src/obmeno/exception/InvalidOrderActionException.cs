/*
 * Reports an order action that the order's current status does not allow, with both codes kept in
 * private fields and in serialized data.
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
	/// Summary description for InvalidOrderActionException.
	/// </summary>
	[Serializable]
	public class InvalidOrderActionException : AppException
	{
		private string actionCode;
		private string statusCode;

		/// <summary>
		/// Both values are lookup keys built from the raw codes, so the message shows the localized
		/// action and status names rather than the codes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InvalidOrderActionException(string a_action, string a_status): 
			base("Error.InvalidOrderAction", new string[] { "=Lookup.ORDER_ACTION."+a_action, "=Lookup.ORDER_STATUS."+a_status })
		{
			actionCode = a_action;
			statusCode = a_status;
		}
		
		/// <summary>
		/// Reads the codes back under the same names GetObjectData uses; reading a missing key
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected InvalidOrderActionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			actionCode = info.GetString("actionCode");
			statusCode = info.GetString("statusCode");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData (info, context); 
			info.AddValue("actionCode", actionCode); 
			info.AddValue("statusCode", statusCode); 
		}
	}
}
