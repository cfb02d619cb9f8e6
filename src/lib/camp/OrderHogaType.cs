namespace lib.camp
{
	/// <summary>The quote (hoga) side a code journal row is priced against: B (bid) or S (offer).</summary>
	public class OrderHogaType
	{
		public static readonly OrderHogaType B = new OrderHogaType("B");
		public static readonly OrderHogaType S = new OrderHogaType("S");

		public readonly string name;

		private OrderHogaType(string a_name)
		{
			name = a_name;
		}
	}
}
