namespace obmeno.control
{
	/// <summary>
	/// Shows the type of an order (order_type) as its text from the system lookup (code group ORDER_TYPE).
	/// </summary>
	public class LabelOrderType : LabelSysLookup
	{
		/// <summary>The exchange of the order whose type is shown.</summary>
		public string exchange { get; set; }

		protected override string lookupCondition
		{
			get { return "ORDER_TYPE"; }
		}
	}
}
