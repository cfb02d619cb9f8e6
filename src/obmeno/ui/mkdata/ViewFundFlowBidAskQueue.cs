using System.ComponentModel;

namespace obmeno.ui.mkdata
{
	public partial class ViewFundFlowBidAskQueue
	{
		public partial class MKDataBidAskFeeder
		{
			/// <summary>Which part of the grid a row belongs to.</summary>
			public enum FeederType
			{
				Header, Content, Footer
			}

			#region Field names (the grid's column keys)
			public const string FieldRowType = "RowType";
			public const string FieldBid = "Bid";
			public const string FieldAsk = "Ask";
			#endregion
		}
	}
}
