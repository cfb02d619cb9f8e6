/*
 * Reports a quantity that is not a valid lot multiple and adds the lot size to the localized
 * message.
 */
using System;
using lib.exception;
using lib.util;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace obmeno.exception
{
	[Serializable]
	public class InvalidLotSizeQtyException: AppException
	{
		public decimal lotSize;

        /// <summary>
        /// The base gets the generic invalid-value key with "=Qty" as its value; the lot size
        /// itself is kept separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidLotSizeQtyException(decimal a_lot_size) : 
			base("Error.InvalidValue", new string[] { "=Qty" })
		{
			this.lotSize = a_lot_size;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected InvalidLotSizeQtyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			lotSize = info.GetDecimal("lotSize");
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData (info, context); 
			info.AddValue("lotSize", lotSize); 
		}

        /// <summary>
        /// Appends " (&lt;localized LotSize&gt; 100)" for a lot size of 100; the decimal is turned
        /// into text through its default ToString, which uses the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getLocalizedExceptionMessage(string a_language) 
		{
			return base.getLocalizedExceptionMessage(a_language) + " (" + Library.msg(a_language, "LotSize")+" "+lotSize+")";
		}

	}
}
