using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// The keys of the order input functions of a user (the user's shortcut row: a column key_xxx a
	/// field, the key as its text); a key of None is not set.
	/// </summary>
	[Serializable]
	public class OrderInputShortcutKeys
	{
		#region keys
		public Keys Buy;
		public Keys Sell;
		public Keys SellPortfolio;
		public Keys BuyTran;
		public Keys SellTran;
		public Keys BuyBestAsk;
		public Keys BuyBestBid;
		public Keys SellBestAsk;
		public Keys SellBestBid;
		public Keys GoToClient;
		public Keys GoToProduct;
		public Keys GoToPrice;
		public Keys GoToQty;
		public Keys GoToType;
		public Keys LockClient;
		public Keys LockProduct;
		public Keys LockPrice;
		public Keys LockQty;
		public Keys LockType;
		public Keys PriceUp;
		public Keys PriceDown;
		public Keys QtyUp;
		public Keys QtyDown;
		public Keys ActiveClientList;
		public Keys ClientPortfolio;
		public Keys OrderEnq;
		public Keys TradeEnq;
		public Keys Send;
		public Keys HoldLastOrder;
		public Keys HoldAllOrders;
		public Keys ReleaseLastOrder;
		public Keys ReleaseAllOrders;
		public Keys ClearField;
		public Keys ClearScreen;
		public Keys OrderCancelLast;
		public Keys OrderUpdateLastPrice;
		public Keys OrderUpdateLastQty;
		public Keys LastTrade;
		public Keys OrderCancelAll;
		public Keys NextWindow;
		public Keys NextWindowGroup;
		public Keys Keys000;
		public Keys Keys000000;
		public Keys Keys000000000;
		public Keys OrderCancelBuy;
		public Keys OrderCancelSell;
		public Keys OrderUpdate;
		public Keys OrderCancel;
		public Keys OrderNew;
		public Keys OrderNewSell;
		public Keys OrderEnquire;
		public Keys Qty10M;
		public Keys lv_key_ask;
		public Keys lv_key_bid;
		public Keys lv_key_last;
		public Keys lv_key_close;
		public Keys lv_key_midpoint;
		public Keys lv_key_spread;
		public Keys lv_key_price_increase;
		public Keys lv_key_price_decrease;
		public Keys lv_key_qty_increase;
		public Keys lv_key_qty_decrease;
		#endregion

		/// <summary>The cursor moves to the next field after a buy or sell key.</summary>
		public bool moveCursorWhenBS = true;

		/// <summary>A single key (key with its modifier) as some price quote screens set it.</summary>
		public Keys key;
		public Keys modifier;
		public int ObjKey;
		public bool Alt;
		public bool Control;
		public bool Shift;

		/// <summary>Each field of a key and the column of the user's shortcut row that holds it.</summary>
		public static readonly string[] FieldColumns = new string[]
			{
				"Buy", "key_buy",
				"Sell", "key_sell",
				"SellPortfolio", "key_sell_portfolio",
				"BuyTran", "key_buy_mkt",
				"SellTran", "key_sell_mkt",
				"BuyBestAsk", "key_buy_bestask",
				"BuyBestBid", "key_buy_bestbid",
				"SellBestAsk", "key_sell_bestask",
				"SellBestBid", "key_sell_bestbid",
				"GoToClient", "key_goto_client",
				"GoToProduct", "key_goto_product",
				"GoToPrice", "key_goto_price",
				"GoToQty", "key_goto_qty",
				"GoToType", "key_goto_type",
				"LockClient", "key_lock_client",
				"LockProduct", "key_lock_product",
				"LockPrice", "key_lock_price",
				"LockQty", "key_lock_qty",
				"LockType", "key_lock_type",
				"PriceUp", "key_price_up",
				"PriceDown", "key_price_down",
				"QtyUp", "key_qty_up",
				"QtyDown", "key_qty_down",
				"ActiveClientList", "key_active_client",
				"ClientPortfolio", "key_portfolio",
				"OrderEnq", "key_order_enq",
				"TradeEnq", "key_trade_enq",
				"Send", "key_send",
				"HoldLastOrder", "key_hold_last_order",
				"HoldAllOrders", "key_hold_all_orders",
				"ReleaseLastOrder", "key_release_last_order",
				"ReleaseAllOrders", "key_release_all_orders",
				"ClearField", "key_clear_field",
				"ClearScreen", "key_clear_screen",
				"OrderCancelLast", "key_cancel_last_order",
				"OrderUpdateLastPrice", "key_update_last_order_price",
				"OrderUpdateLastQty", "key_update_last_order_qty",
				"LastTrade", "key_last_trade",
				"OrderCancelAll", "key_cancel_all_orders",
				"NextWindow", "key_next_window",
				"NextWindowGroup", "key_next_window_group",
				"Keys000", "key_000",
				"Keys000000", "key_000000",
				"Keys000000000", "key_000000000",
				"OrderCancelBuy", "key_cancel_buy_orders",
				"OrderCancelSell", "key_cancel_sell_orders",
				"OrderUpdate", "key_order_update",
				"OrderCancel", "key_order_cancel",
				"OrderNew", "key_order_new",
				"OrderNewSell", "key_order_new_sell",
				"OrderEnquire", "key_order_enquire",
				"Qty10M", "key_qty_10m",
				"lv_key_ask", "lv_key_ask",
				"lv_key_bid", "lv_key_bid",
				"lv_key_last", "lv_key_last",
				"lv_key_close", "lv_key_close",
				"lv_key_midpoint", "lv_key_midpoint",
				"lv_key_spread", "lv_key_spread",
				"lv_key_price_increase", "lv_key_price_increase",
				"lv_key_price_decrease", "lv_key_price_decrease",
				"lv_key_qty_increase", "lv_key_qty_increase",
				"lv_key_qty_decrease", "lv_key_qty_decrease",
			};

		public OrderInputShortcutKeys()
		{
		}

		/// <summary>Sets the keys from a shortcut row; a column the row lacks or leaves empty keeps the key.</summary>
		public void loadKeys(DataRow a_row)
		{
			if (a_row == null)
			{
				return;
			}
			for (int i = 0; i + 1 < FieldColumns.Length; i += 2)
			{
				string l_column = FieldColumns[i + 1];
				if (a_row.Table.Columns.Contains(l_column) && !Library.isEmpty(a_row[l_column]))
				{
					getField(FieldColumns[i]).SetValue(this, Library.keyTextToCode(Library.toString(a_row[l_column])));
				}
			}
			if (a_row.Table.Columns.Contains("move_cursor_when_bs") && !Library.isEmpty(a_row["move_cursor_when_bs"]))
			{
				moveCursorWhenBS = Library.toString(a_row["move_cursor_when_bs"]) == "Y";
			}
		}

		/// <summary>The key is one of the function keys.</summary>
		public bool isShortCutKey(Keys a_key)
		{
			if (a_key == Keys.None)
			{
				return false;
			}
			for (int i = 0; i < FieldColumns.Length; i += 2)
			{
				if ((Keys)getField(FieldColumns[i]).GetValue(this) == a_key)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The modifier (Alt, Control, Shift) is part of the single key.</summary>
		public bool isModelKey(Keys a_modifier)
		{
			switch (a_modifier)
			{
				case Keys.Alt:
					return Alt || (modifier & Keys.Alt) == Keys.Alt;
				case Keys.Control:
					return Control || (modifier & Keys.Control) == Keys.Control;
				case Keys.Shift:
					return Shift || (modifier & Keys.Shift) == Keys.Shift;
			}
			return false;
		}

		#region setting
		/// <summary>The keys as a setting to keep with a screen's settings.</summary>
		public OrderInputShortcutKeysSetting createSetting()
		{
			OrderInputShortcutKeysSetting l_setting = new OrderInputShortcutKeysSetting();
			int l_count = FieldColumns.Length / 2;
			l_setting.names = new string[l_count];
			l_setting.keys = new string[l_count];
			for (int i = 0; i < l_count; i++)
			{
				l_setting.names[i] = FieldColumns[i * 2];
				l_setting.keys[i] = Library.keyCodeToText((Keys)getField(FieldColumns[i * 2]).GetValue(this));
			}
			l_setting.moveCursorWhenBS = moveCursorWhenBS;
			return l_setting;
		}

		/// <summary>Sets the keys a setting holds; names it does not hold keep their keys.</summary>
		public void loadSetting(OrderInputShortcutKeysSetting a_setting)
		{
			if (a_setting == null || a_setting.names == null || a_setting.keys == null)
			{
				return;
			}
			for (int i = 0; i < a_setting.names.Length && i < a_setting.keys.Length; i++)
			{
				FieldInfo l_field = getField(a_setting.names[i]);
				if (l_field != null && l_field.FieldType == typeof(Keys))
				{
					l_field.SetValue(this, Library.keyTextToCode(a_setting.keys[i]));
				}
			}
			moveCursorWhenBS = a_setting.moveCursorWhenBS;
		}
		#endregion

		private static FieldInfo getField(string a_name)
		{
			return Library.isEmpty(a_name) ? null : typeof(OrderInputShortcutKeys).GetField(a_name);
		}
	}
}
