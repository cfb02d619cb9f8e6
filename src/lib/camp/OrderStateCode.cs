namespace lib.camp
{
	/// <summary>The states of an order that the journals set themselves, with their code and description.</summary>
	public class OrderStateCode
	{
		/// <summary>Cancelled by the system (a code journal row whose price went out of range).</summary>
		public static readonly OrderStateCode CancelledSys = new OrderStateCode("CS", "Cancelled (System)");

		public readonly string code;
		public readonly string description;

		private OrderStateCode(string a_code, string a_description)
		{
			code = a_code;
			description = a_description;
		}
	}
}
