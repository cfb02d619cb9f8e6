// Stand-in for the back end's price snapshots: the bid, ask, nominal and previous close of
// data/product.tsv; its quote servers stream the prices to the client.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using lib.exception;
using lib.util;
using obmeno.pricefeed;

namespace obmeno.server
{
	public class PriceFeedService : IPriceFeedService
	{
		/// <summary>The quote servers (PriceQuoteServer) and the Pelvodex market data feed (PelvodexFeedServer) start with the price feed service.</summary>
		public PriceFeedService()
		{
			PriceQuoteServer.start();
			PelvodexFeedServer.start();
		}

		private static DataRow find(string a_exchange_code, string a_product_code)
		{
			foreach (DataRow l_row in ServerData.getTable("product").Rows)
			{
				if ((string)l_row["exchange_code"] == a_exchange_code && (string)l_row["product_code"] == a_product_code)
				{
					return l_row;
				}
			}
			return null;
		}

		/// <summary>The snapshot of the product, or null for a product that is not listed.</summary>
		public PriceFeedData getPriceFeedData(string a_exchange_code, string a_product_code)
		{
			DataRow l_row = find(a_exchange_code, a_product_code);
			if (l_row == null)
			{
				return null;
			}
			PriceFeedData l_data = new PriceFeedData();
			l_data.exchange_code = a_exchange_code;
			l_data.product_code = a_product_code;
			l_data.bid = Library.toDecimal(l_row["bid"]);
			l_data.ask = Library.toDecimal(l_row["ask"]);
			l_data.nominal = Library.toDecimal(l_row["nominal"]);
			l_data.prev_close = Library.toDecimal(l_row["prev_close"]);
			return l_data;
		}

		public void updatePriceFeedData(PriceFeedData a_data)
		{
			DataRow l_row = find(a_data.exchange_code, a_data.product_code);
			if (l_row == null)
			{
				throw new AppException("Error.InvalidValue", "=product_code", a_data.product_code);
			}
			// a zero is a price not given (Products sends only prev_close after a save), so the field keeps its price
			string[] l_fields = { "bid", "ask", "nominal", "prev_close" };
			decimal[] l_prices = { a_data.bid, a_data.ask, a_data.nominal, a_data.prev_close };
			for (int i = 0; i < l_fields.Length; i++)
			{
				if (l_prices[i] != 0)
				{
					l_row[l_fields[i]] = l_prices[i];
				}
			}
		}

		/// <summary>Keeps the snapshots as they stand: product.tsv (beside the stand-in) is written back.</summary>
		public void savePriceFeedData()
		{
			DataTable l_table = ServerData.getTable("product");
			string l_file = Path.Combine(ServerData.dataFolder, "product.tsv");
			List<string> l_lines = new List<string>();
			l_lines.Add(File.ReadAllLines(l_file)[0]);
			lock (l_table)
			{
				foreach (DataRow l_row in l_table.Rows)
				{
					string[] l_values = new string[l_table.Columns.Count];
					for (int i = 0; i < l_values.Length; i++)
					{
						l_values[i] = Convert.ToString(l_row[i], CultureInfo.InvariantCulture);
					}
					l_lines.Add(string.Join("\t", l_values));
				}
			}
			File.WriteAllLines(l_file, l_lines.ToArray());
		}
	}
}
