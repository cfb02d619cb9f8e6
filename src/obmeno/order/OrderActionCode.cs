namespace obmeno.order
{
	/// <summary>
	/// The actions that the order flow manager performs on an order.
	/// </summary>
	public class OrderActionCode
	{
		public const string Queued = "QUEUED";
		public const string Exec = "EXEC";
		public const string CancelExec = "CANCEL_EXEC";
		public const string Cancel = "CANCEL";
		public const string Reject = "REJECT";
		public const string Update = "UPDATE";
		public const string ConfirmCR = "CONFIRM_CR";
		public const string RejectCR = "REJECT_CR";
		public const string Hold = "HOLD";
		public const string ReleaseHold = "RELEASE_HOLD";
		public const string ReleaseProcessing = "RELEASE_PROCESSING";
		public const string ExchangeStatus = "EXCHANGE_STATUS";
	}
}
