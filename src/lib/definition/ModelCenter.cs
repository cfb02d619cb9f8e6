namespace lib.definition
{
	/// <summary>The trade model the trade-entry screens share (mo): the bucket account trades are booked against, whether trading is restricted, and its status messages.</summary>
	public class ModelCenter
	{
		public static ModelCenter mo = new ModelCenter();

		public string bucketAccNo;
		public bool restrict_trade;
		public StatusManager status_manager = new StatusManager();
		public ModelDataSet ds = new ModelDataSet();
	}
}
