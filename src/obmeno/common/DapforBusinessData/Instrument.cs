using Dapfor.Net.Data;

namespace obmeno.common.DapforBusinessData
{
	/// <summary>
	/// The product a price list row shows: its exchange, code and name. Isin is the product id the
	/// price feed sends ("exchange:code"), so the lists find a
	/// row's feeder by the id of an incoming quote; Solace_Code is the same id as the feed
	/// subscribes and the list settings save it.
	/// </summary>
	public class Instrument
	{
		private readonly string _exchange;
		private readonly string _code;
		private readonly string _name;
		private readonly string _ccy;

		public Instrument(string a_exchange, string a_code, string a_name, string a_type, long a_lotSize, long a_capital, double a_ratio, string a_ccy)
		{
			_exchange = a_exchange;
			_code = a_code;
			_name = a_name;
			_ccy = a_ccy;
		}

		public Instrument(string a_exchange, string a_code, string a_name, string a_type, long a_lotSize, long a_capital, double a_ratio, string a_ccy, string a_remark1, string a_remark2, string a_remark3)
			: this(a_exchange, a_code, a_name, a_type, a_lotSize, a_capital, a_ratio, a_ccy)
		{
		}

		#region Fields
		[Field("exchange")]
		public string Exchange
		{
			get { return _exchange; }
		}

		[Field("code")]
		public string Code
		{
			get { return _code; }
		}

		[Field("name")]
		public string Name
		{
			get { return _name; }
		}

		public string Isin
		{
			get { return _exchange + ":" + _code; }
		}

		public string Solace_Code
		{
			get { return Isin; }
		}
		#endregion
	}
}
