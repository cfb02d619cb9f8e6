/*
 * Warns about a short sell and records the quantity involved, which is kept through serialization.
 */
using System;
using lib.exception;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace obmeno.exception
{
	[Serializable]
	public class ShortSellWarningException: AppWarningException
	{
		public decimal shortQty;

		/// <summary>
		/// The quantity is stored in a field only, not passed to the base as a message value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShortSellWarningException(decimal a_qty) : base ("Error.ShortSellWarning")
		{
			shortQty = a_qty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ShortSellWarningException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The key "shortQty" must match the one written in GetObjectData.
			shortQty = info.GetDecimal("shortQty");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData (info, context); 
			info.AddValue("shortQty", shortQty); 
		}
	}
}
