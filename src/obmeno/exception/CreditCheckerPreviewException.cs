using System;
using System.Runtime.Serialization;
using lib.exception;

namespace obmeno.exception
{
	/// <summary>
	/// Raised by the credit checker when an order is only to be previewed: the order entry shows the
	/// preview (ViewMultiOrderInputDetail.showCreditPreview) before it is sent.
	/// </summary>
	[Serializable]
	public class CreditCheckerPreviewException : AppException
	{
		public CreditCheckerPreviewException(string a_reskey, params string[] a_values) : base(a_reskey, a_values)
		{
		}

		protected CreditCheckerPreviewException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
