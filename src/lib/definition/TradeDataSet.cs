using System;
using System.Data;

namespace lib.definition
{
	/// <summary>The typed data set of the trade entries: its table t_trade holds the trade rows being entered or cancelled.</summary>
	[Serializable]
	public class TradeDataSet : DataSet
	{
		private DataTable m_trade;

		public TradeDataSet() : base("TradeDataSet")
		{
			m_trade = new DataTable("t_trade");
			m_trade.Columns.Add("qtty", typeof(decimal));
			m_trade.Columns.Add("sqtty", typeof(decimal));
			m_trade.Columns.Add("claim_message", typeof(string));
			m_trade.Columns.Add("update_time", typeof(DateTime));
			Tables.Add(m_trade);
		}

		public DataTable t_trade
		{
			get { return m_trade; }
		}
	}
}
