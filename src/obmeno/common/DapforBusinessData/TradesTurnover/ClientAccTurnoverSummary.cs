namespace obmeno.common.DapforBusinessData.TradesTurnover
{
	/// <summary>
	/// One client account's trade turnover (its buy and sell quantities and amounts) as the turnover view
	/// lists and selects it; the view names the type and calls none of its members.
	/// </summary>
	public class ClientAccTurnoverSummary
	{
	}
}
