using System.ComponentModel;
using Dapfor.Net.Data;
using Dapfor.Net.Formats;

namespace obmeno.common.DapforBusinessData
{
	/// <summary>
	/// Row object of the Dapfor price lists: one product's quote. The grid reads the columns from
	/// these properties (the instrument's and market's through their composite fields) and each
	/// setter raises PropertyChanged with the column id, so the grid repaints and highlights only
	/// that cell. PrevLast keeps the last price before the latest change, for the up/down colour.
	/// </summary>
	public class Feeder : INotifyPropertyChanged
	{
		private readonly Instrument _instrument;
		private readonly Market _market;
		private double _prevLast;
		private double _Last;
		private long _LastQty;
		private double _Bid;
		private double _Ask;
		private long _BidQty;
		private long _AskQty;
		private string _Volume;
		private double _Open;
		private double _Close;
		private double _Hi;
		private double _Low;
		private double _Nominal;
		private double _PD_bid_1;
		private double _PD_bid_2;
		private double _PD_bid_3;
		private double _PD_bid_4;
		private double _PD_bid_5;
		private double _PD_ask_1;
		private double _PD_ask_2;
		private double _PD_ask_3;
		private double _PD_ask_4;
		private double _PD_ask_5;
		private string _PD_bidvol_1;
		private string _PD_bidvol_2;
		private string _PD_bidvol_3;
		private string _PD_bidvol_4;
		private string _PD_bidvol_5;
		private string _PD_askvol_1;
		private string _PD_askvol_2;
		private string _PD_askvol_3;
		private string _PD_askvol_4;
		private string _PD_askvol_5;

		public Feeder(Instrument a_instrument, Market a_market, double a_last, long a_lastQty, string a_volume, double a_close)
		{
			_instrument = a_instrument;
			_market = a_market;
			_Last = a_last;
			_prevLast = a_last;
			_LastQty = a_lastQty;
			_Volume = a_volume;
			_Close = a_close;
			if (_market != null)
			{
				_market.PropertyChanged += delegate(object a_sender, PropertyChangedEventArgs a_e) { Notify(a_e.PropertyName); };
			}
		}

		public Feeder(Instrument a_instrument, Market a_market, double a_last, long a_lastQty, string a_volume, double a_close, long a_bidQty, long a_askQty, double a_nominal)
			: this(a_instrument, a_market, a_last, a_lastQty, a_volume, a_close)
		{
			_BidQty = a_bidQty;
			_AskQty = a_askQty;
			_Nominal = a_nominal;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void Notify(string a_fieldId)
		{
			PropertyChangedEventHandler l_handler = PropertyChanged;
			if (l_handler != null)
			{
				l_handler(this, new PropertyChangedEventArgs(a_fieldId));
			}
		}

		#region Fields
		[CompositeField]
		public Instrument Instrument
		{
			get { return _instrument; }
		}

		[CompositeField]
		public Market Market
		{
			get { return _market; }
		}

		public double PrevLast
		{
			get { return _prevLast; }
		}

		/// <summary>Last less the previous close; 0 while either is unknown.</summary>
		[Format("0.###")]
		public double Change
		{
			get { return _Last != 0 && _Close != 0 ? _Last - _Close : 0; }
		}

		[Format("0.## '%'")]
		public double ChangePercent
		{
			get { return _Close != 0 ? Change / _Close * 100 : 0; }
		}

		public double Last
		{
			get { return _Last; }
			set
			{
				if (!Equals(_Last, value))
				{
					_prevLast = _Last;
					_Last = value;
					Notify("Last");
					Notify("Change");
					Notify("ChangePercent");
				}
			}
		}

		public long LastQty
		{
			get { return _LastQty; }
			set
			{
				if (!Equals(_LastQty, value))
				{
					_LastQty = value;
					Notify("LastQty");
				}
			}
		}

		public double Bid
		{
			get { return _Bid; }
			set
			{
				if (!Equals(_Bid, value))
				{
					_Bid = value;
					Notify("Bid");
				}
			}
		}

		public double Ask
		{
			get { return _Ask; }
			set
			{
				if (!Equals(_Ask, value))
				{
					_Ask = value;
					Notify("Ask");
				}
			}
		}

		public long BidQty
		{
			get { return _BidQty; }
			set
			{
				if (!Equals(_BidQty, value))
				{
					_BidQty = value;
					Notify("BidQty");
				}
			}
		}

		public long AskQty
		{
			get { return _AskQty; }
			set
			{
				if (!Equals(_AskQty, value))
				{
					_AskQty = value;
					Notify("AskQty");
				}
			}
		}

		public string Volume
		{
			get { return _Volume; }
			set
			{
				if (!Equals(_Volume, value))
				{
					_Volume = value;
					Notify("Volume");
				}
			}
		}

		public double Open
		{
			get { return _Open; }
			set
			{
				if (!Equals(_Open, value))
				{
					_Open = value;
					Notify("Open");
				}
			}
		}

		public double Close
		{
			get { return _Close; }
			set
			{
				if (!Equals(_Close, value))
				{
					_Close = value;
					Notify("Close");
					Notify("Change");
					Notify("ChangePercent");
				}
			}
		}

		public double Hi
		{
			get { return _Hi; }
			set
			{
				if (!Equals(_Hi, value))
				{
					_Hi = value;
					Notify("Hi");
				}
			}
		}

		public double Low
		{
			get { return _Low; }
			set
			{
				if (!Equals(_Low, value))
				{
					_Low = value;
					Notify("Low");
				}
			}
		}

		public double Nominal
		{
			get { return _Nominal; }
			set
			{
				if (!Equals(_Nominal, value))
				{
					_Nominal = value;
					Notify("Nominal");
				}
			}
		}

		public double PD_bid_1
		{
			get { return _PD_bid_1; }
			set
			{
				if (!Equals(_PD_bid_1, value))
				{
					_PD_bid_1 = value;
					Notify("PD_bid_1");
				}
			}
		}

		public double PD_bid_2
		{
			get { return _PD_bid_2; }
			set
			{
				if (!Equals(_PD_bid_2, value))
				{
					_PD_bid_2 = value;
					Notify("PD_bid_2");
				}
			}
		}

		public double PD_bid_3
		{
			get { return _PD_bid_3; }
			set
			{
				if (!Equals(_PD_bid_3, value))
				{
					_PD_bid_3 = value;
					Notify("PD_bid_3");
				}
			}
		}

		public double PD_bid_4
		{
			get { return _PD_bid_4; }
			set
			{
				if (!Equals(_PD_bid_4, value))
				{
					_PD_bid_4 = value;
					Notify("PD_bid_4");
				}
			}
		}

		public double PD_bid_5
		{
			get { return _PD_bid_5; }
			set
			{
				if (!Equals(_PD_bid_5, value))
				{
					_PD_bid_5 = value;
					Notify("PD_bid_5");
				}
			}
		}

		public double PD_ask_1
		{
			get { return _PD_ask_1; }
			set
			{
				if (!Equals(_PD_ask_1, value))
				{
					_PD_ask_1 = value;
					Notify("PD_ask_1");
				}
			}
		}

		public double PD_ask_2
		{
			get { return _PD_ask_2; }
			set
			{
				if (!Equals(_PD_ask_2, value))
				{
					_PD_ask_2 = value;
					Notify("PD_ask_2");
				}
			}
		}

		public double PD_ask_3
		{
			get { return _PD_ask_3; }
			set
			{
				if (!Equals(_PD_ask_3, value))
				{
					_PD_ask_3 = value;
					Notify("PD_ask_3");
				}
			}
		}

		public double PD_ask_4
		{
			get { return _PD_ask_4; }
			set
			{
				if (!Equals(_PD_ask_4, value))
				{
					_PD_ask_4 = value;
					Notify("PD_ask_4");
				}
			}
		}

		public double PD_ask_5
		{
			get { return _PD_ask_5; }
			set
			{
				if (!Equals(_PD_ask_5, value))
				{
					_PD_ask_5 = value;
					Notify("PD_ask_5");
				}
			}
		}

		public string PD_bidvol_1
		{
			get { return _PD_bidvol_1; }
			set
			{
				if (!Equals(_PD_bidvol_1, value))
				{
					_PD_bidvol_1 = value;
					Notify("PD_bidvol_1");
				}
			}
		}

		public string PD_bidvol_2
		{
			get { return _PD_bidvol_2; }
			set
			{
				if (!Equals(_PD_bidvol_2, value))
				{
					_PD_bidvol_2 = value;
					Notify("PD_bidvol_2");
				}
			}
		}

		public string PD_bidvol_3
		{
			get { return _PD_bidvol_3; }
			set
			{
				if (!Equals(_PD_bidvol_3, value))
				{
					_PD_bidvol_3 = value;
					Notify("PD_bidvol_3");
				}
			}
		}

		public string PD_bidvol_4
		{
			get { return _PD_bidvol_4; }
			set
			{
				if (!Equals(_PD_bidvol_4, value))
				{
					_PD_bidvol_4 = value;
					Notify("PD_bidvol_4");
				}
			}
		}

		public string PD_bidvol_5
		{
			get { return _PD_bidvol_5; }
			set
			{
				if (!Equals(_PD_bidvol_5, value))
				{
					_PD_bidvol_5 = value;
					Notify("PD_bidvol_5");
				}
			}
		}

		public string PD_askvol_1
		{
			get { return _PD_askvol_1; }
			set
			{
				if (!Equals(_PD_askvol_1, value))
				{
					_PD_askvol_1 = value;
					Notify("PD_askvol_1");
				}
			}
		}

		public string PD_askvol_2
		{
			get { return _PD_askvol_2; }
			set
			{
				if (!Equals(_PD_askvol_2, value))
				{
					_PD_askvol_2 = value;
					Notify("PD_askvol_2");
				}
			}
		}

		public string PD_askvol_3
		{
			get { return _PD_askvol_3; }
			set
			{
				if (!Equals(_PD_askvol_3, value))
				{
					_PD_askvol_3 = value;
					Notify("PD_askvol_3");
				}
			}
		}

		public string PD_askvol_4
		{
			get { return _PD_askvol_4; }
			set
			{
				if (!Equals(_PD_askvol_4, value))
				{
					_PD_askvol_4 = value;
					Notify("PD_askvol_4");
				}
			}
		}

		public string PD_askvol_5
		{
			get { return _PD_askvol_5; }
			set
			{
				if (!Equals(_PD_askvol_5, value))
				{
					_PD_askvol_5 = value;
					Notify("PD_askvol_5");
				}
			}
		}
		#endregion
	}
}
