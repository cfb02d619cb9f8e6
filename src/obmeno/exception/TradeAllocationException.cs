/*
 * Signals a trade allocation failure with a plain message and no extra state.
 */
using System;
using lib.exception;
using lib.util;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace obmeno.exception
{
	[Serializable]
	public class TradeAllocationException: AppException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TradeAllocationException(string message) : base(message)
		{
		}

		/// <summary>
		/// Needed so the exception can be rebuilt from serialized data; all of its state belongs to
		/// the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TradeAllocationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

	}
}
