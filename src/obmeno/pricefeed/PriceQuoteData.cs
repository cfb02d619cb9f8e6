using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace obmeno.pricefeed
{
	/// <summary>
	/// The price quote of one product (product_id "exchange:product"): the values of its fields as
	/// text and its lists (price depth, order depth, ticker), each entry again a PriceQuoteData with
	/// PRICE, VOLUME, NUMBER_OF_ORDERS ... A quote from the stream carries only the fields that
	/// changed; copyFrom lays it over the quote known before.
	/// In the stream a quote is the line
	/// "PQ|product_id|field=value|...|list=price,volume,orders;price,volume,orders" (field names of PQMapping),
	/// an entry's other fields following its orders as ",field=value" (the broker of an order depth entry, the time of a trade);
	/// a part "complete" marks the full quote sent when a product is subscribed or asked for (isCompleteData),
	/// the other quotes are updates.
	/// </summary>
	[Serializable]
	public class PriceQuoteData
	{
		public string product_id;
		public DateTime timestamp = DateTime.Now;

		private Dictionary<int, object> m_values = new Dictionary<int, object>();
		private bool m_complete;

		public PriceQuoteData()
		{
		}

		public PriceQuoteData(string a_product_id)
		{
			product_id = a_product_id;
		}

		/// <summary>The exchange part of product_id.</summary>
		public string exchange_code
		{
			get { int l_colon = product_id == null ? -1 : product_id.IndexOf(':'); return l_colon < 0 ? null : product_id.Substring(0, l_colon); }
		}

		/// <summary>The product part of product_id.</summary>
		public string product_code
		{
			get { int l_colon = product_id == null ? -1 : product_id.IndexOf(':'); return l_colon < 0 ? product_id : product_id.Substring(l_colon + 1); }
		}

		/// <summary>The quote of a product as last received (a copy), or an empty one.</summary>
		public static PriceQuoteData create(string a_product_id)
		{
			PriceQuoteData l_data = new PriceQuoteData(a_product_id);
			PriceQuoteData l_cached = PriceQuoteConnector.getCachedData(a_product_id);
			if (l_cached != null)
			{
				l_data.copyFrom(l_cached);
			}
			return l_data;
		}

		/// <summary>True for the full quote of a product (not an update).</summary>
		public bool isCompleteData()
		{
			return m_complete;
		}

		public void setCompleteData(bool a_complete)
		{
			m_complete = a_complete;
		}

		public string getValue(PQField a_field)
		{
			object l_value;
			return m_values.TryGetValue((int)a_field, out l_value) ? l_value as string : null;
		}

		public void setValue(PQField a_field, string a_value)
		{
			m_values[(int)a_field] = a_value;
		}

		public bool hasField(PQField a_field)
		{
			return m_values.ContainsKey((int)a_field);
		}

		/// <summary>The entries of a list field; null when the quote carries no such list.</summary>
		public IList getValueList(PQFieldList a_field)
		{
			object l_value;
			return m_values.TryGetValue((int)a_field, out l_value) ? l_value as IList : null;
		}

		public void setValueList(PQFieldList a_field, IList a_list)
		{
			m_values[(int)a_field] = a_list;
		}

		/// <summary>The single fields (PQField, text value) that the quote carries.</summary>
		public IDictionary getAllValues()
		{
			Hashtable l_values = new Hashtable();
			foreach (KeyValuePair<int, object> l_value in m_values)
			{
				if (l_value.Value is string)
				{
					l_values[(PQField)l_value.Key] = l_value.Value;
				}
			}
			return l_values;
		}

		/// <summary>All values indexed by field number (text for a field, IList for a list), null where none.</summary>
		public object[] getAllData()
		{
			int l_max = -1;
			foreach (int l_code in m_values.Keys)
			{
				l_max = Math.Max(l_max, l_code);
			}
			object[] l_data = new object[l_max + 1];
			foreach (KeyValuePair<int, object> l_value in m_values)
			{
				l_data[l_value.Key] = l_value.Value;
			}
			return l_data;
		}

		/// <summary>Takes over every field and list that a_data carries; the others stay.</summary>
		public void copyFrom(PriceQuoteData a_data)
		{
			if (product_id == null)
			{
				product_id = a_data.product_id;
			}
			timestamp = a_data.timestamp;
			foreach (KeyValuePair<int, object> l_value in a_data.m_values)
			{
				m_values[l_value.Key] = l_value.Value is IList ? new ArrayList((IList)l_value.Value) : l_value.Value;
			}
		}

		#region stream form
		/// <summary>Reads a "PQ|product_id|..." line; null when it is not one. Unknown field names are skipped.</summary>
		public static PriceQuoteData parse(string a_line)
		{
			string[] l_parts = a_line.Split('|');
			if (l_parts.Length < 2 || l_parts[0] != "PQ")
			{
				return null;
			}
			PriceQuoteData l_data = new PriceQuoteData(l_parts[1]);
			for (int i = 2; i < l_parts.Length; i++)
			{
				if (l_parts[i] == "complete")
				{
					l_data.m_complete = true;
					continue;
				}
				int l_equal = l_parts[i].IndexOf('=');
				if (l_equal <= 0)
				{
					continue;
				}
				PQAttribute l_attribute = PQMapping.getAttribute(l_parts[i].Substring(0, l_equal));
				if (l_attribute == null)
				{
					continue;
				}
				string l_value = l_parts[i].Substring(l_equal + 1);
				if (PQMapping.isList(l_attribute.fieldCode))
				{
					l_data.m_values[l_attribute.fieldCode] = parseList(l_parts[1], l_value);
				}
				else
				{
					l_data.m_values[l_attribute.fieldCode] = l_value;
				}
			}
			return l_data;
		}

		private static IList parseList(string a_product_id, string a_value)
		{
			ArrayList l_list = new ArrayList();
			if (a_value.Length == 0)
			{
				return l_list;
			}
			foreach (string l_entry in a_value.Split(';'))
			{
				string[] l_items = l_entry.Split(',');
				PriceQuoteData l_item = new PriceQuoteData(a_product_id);
				l_item.setValue(PQField.PRICE, l_items[0]);
				if (l_items.Length > 1)
				{
					l_item.setValue(PQField.VOLUME, l_items[1]);
				}
				if (l_items.Length > 2)
				{
					l_item.setValue(PQField.NUMBER_OF_ORDERS, l_items[2]);
				}
				for (int i = 3; i < l_items.Length; i++)
				{
					int l_equal = l_items[i].IndexOf('=');
					PQAttribute l_attribute = l_equal <= 0 ? null : PQMapping.getAttribute(l_items[i].Substring(0, l_equal));
					if (l_attribute != null && !PQMapping.isList(l_attribute.fieldCode))
					{
						l_item.setValue((PQField)l_attribute.fieldCode, l_items[i].Substring(l_equal + 1));
					}
				}
				l_list.Add(l_item);
			}
			return l_list;
		}

		/// <summary>The quote as a line of the stream (without the line end).</summary>
		public string toLine()
		{
			StringBuilder l_line = new StringBuilder("PQ|").Append(product_id);
			if (m_complete)
			{
				l_line.Append("|complete");
			}
			foreach (KeyValuePair<int, object> l_value in m_values)
			{
				l_line.Append('|').Append(PQMapping.getAttribute(l_value.Key).fieldName).Append('=');
				IList l_list = l_value.Value as IList;
				if (l_list == null)
				{
					l_line.Append(l_value.Value);
					continue;
				}
				for (int i = 0; i < l_list.Count; i++)
				{
					PriceQuoteData l_item = (PriceQuoteData)l_list[i];
					l_line.Append(i == 0 ? "" : ";").Append(l_item.getValue(PQField.PRICE)).Append(',').Append(l_item.getValue(PQField.VOLUME)).Append(',').Append(l_item.getValue(PQField.NUMBER_OF_ORDERS));
					foreach (KeyValuePair<int, object> l_field in l_item.m_values)
					{
						if (l_field.Key != (int)PQField.PRICE && l_field.Key != (int)PQField.VOLUME && l_field.Key != (int)PQField.NUMBER_OF_ORDERS && l_field.Value is string)
						{
							l_line.Append(',').Append(PQMapping.getAttribute(l_field.Key).fieldName).Append('=').Append(l_field.Value);
						}
					}
				}
			}
			return l_line.ToString();
		}
		#endregion
	}
}
