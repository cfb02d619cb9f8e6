using System;
using System.ComponentModel;

using obmeno.info;
using obmeno.pricefeed;

namespace obmeno.ui.sp
{
	/// <summary>
	/// One product of the SP price quote list: the last quote received for it (pq) and its fields
	/// as the grid's columns name them. A quote taken in raises PropertyChanged, so the grid row
	/// shows it.
	/// </summary>
	public class PriceQuoteCalnoDorer : INotifyPropertyChanged
	{
		#region Fields
		public PriceQuoteData pq;
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructors
		public PriceQuoteCalnoDorer(string a_product_id)
		{
			pq = PriceQuoteData.create(a_product_id);
		}
		#endregion

		#region Methods
		/// <summary>Takes over the fields that a_data carries.</summary>
		public void updatePriceQuoteData(PriceQuoteData a_data)
		{
			pq.copyFrom(a_data);
			PropertyChangedEventHandler l_handler = PropertyChanged;
			if (l_handler != null)
			{
				l_handler(this, new PropertyChangedEventArgs(null));
			}
		}
		#endregion

		#region Properties
		public string product_code
		{
			get { return pq.product_code; }
		}

		public string name
		{
			get { return pq.getValue(PQField.Name); }
		}

		public string status
		{
			get { return pq.getValue(PQField.pq_status); }
		}

		public string bid_vol
		{
			get { return pq.getValue(PQField.BidVol); }
		}

		public string bid
		{
			get { return pq.getValue(PQField.BID); }
		}

		public string ask
		{
			get { return pq.getValue(PQField.Ask); }
		}

		public string ask_vol
		{
			get { return pq.getValue(PQField.AskVol); }
		}

		public string last
		{
			get { return pq.getValue(PQField.LAST); }
		}

		public string last_vol
		{
			get { return pq.getValue(PQField.LastVol); }
		}

		/// <summary>The last price less the previous close.</summary>
		public string chg
		{
			get
			{
				decimal l_last, l_prev;
				return getLastAndPrevClose(out l_last, out l_prev) ? (l_last - l_prev).ToString() : null;
			}
		}

		/// <summary>The change in percent of the previous close, two decimals.</summary>
		public string chg_percent
		{
			get
			{
				decimal l_last, l_prev;
				return getLastAndPrevClose(out l_last, out l_prev) && l_prev != 0 ? Math.Round((l_last - l_prev) * 100 / l_prev, 2).ToString() : null;
			}
		}

		public string vol
		{
			get { return pq.getValue(PQField.Vol); }
		}

		public string high
		{
			get { return pq.getValue(PQField.high); }
		}

		public string low
		{
			get { return pq.getValue(PQField.low); }
		}

		public string open
		{
			get { return pq.getValue(PQField.Open); }
		}

		public string prev_close
		{
			get { return pq.getValue(PQField.PrevClose); }
		}

		public string prev_close_date
		{
			get { return getProductValue("prev_close_date"); }
		}

		public string strike_price
		{
			get { return getProductValue("strike_price"); }
		}

		public string call_put
		{
			get { return getProductValue("call_put"); }
		}

		/// <summary>A column of the product (an option's strike and call/put); null when the product has none.</summary>
		private string getProductValue(string a_column)
		{
			System.Data.DataRow l_product = MTSClientInfo.findProductById(pq.product_id);
			return l_product == null || !l_product.Table.Columns.Contains(a_column) ? null : lib.util.Library.toString(l_product[a_column]);
		}

		private bool getLastAndPrevClose(out decimal a_last, out decimal a_prev)
		{
			a_prev = 0;
			return decimal.TryParse(last, out a_last) && decimal.TryParse(prev_close, out a_prev);
		}
		#endregion
	}
}
