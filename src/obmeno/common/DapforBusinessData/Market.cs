using System;
using Dapfor.Net.Data;

namespace obmeno.common.DapforBusinessData
{
	/// <summary>
	/// The exchange session of a price list row: its name (the exchange code), the session hours
	/// and the market state the feed last sent, shown in the MarketState column.
	/// </summary>
	public class Market : System.ComponentModel.INotifyPropertyChanged
	{
		private readonly string _name;
		private readonly DateTime _openTime;
		private readonly DateTime _closeTime;
		private string _marketState;

		public Market(string a_name, DateTime a_openTime, DateTime a_closeTime, string a_marketState)
		{
			_name = a_name;
			_openTime = a_openTime;
			_closeTime = a_closeTime;
			_marketState = a_marketState;
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public string Name
		{
			get { return _name; }
		}

		[Field("MarketState")]
		public string MarketState
		{
			get { return _marketState; }
			set
			{
				if (_marketState != value)
				{
					_marketState = value;
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("MarketState"));
					}
				}
			}
		}
	}
}
