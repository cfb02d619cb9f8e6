using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using lib.ui.window;

namespace obmeno.control
{
	/// <summary>
	/// The keys that run the order input functions (buy, sell, send, lock a field, cancel orders ...).
	/// A key left at Keys.None runs nothing. The order input screen keeps its own copy and saves it
	/// with its settings through createSetting and loadSetting.
	/// </summary>
	[Serializable]
	public class OrderInputShortcutKeys
	{
		#region keys
		public Keys Buy = Keys.None;
		public Keys BuyBestAsk = Keys.None;
		public Keys BuyBestBid = Keys.None;
		public Keys BuyTran = Keys.None;
		public Keys Sell = Keys.None;
		public Keys SellBestAsk = Keys.None;
		public Keys SellBestBid = Keys.None;
		public Keys SellTran = Keys.None;
		public Keys SellPortfolio = Keys.None;
		public Keys Send = Keys.None;
		public Keys LastTrade = Keys.None;
		public Keys OrderEnq = Keys.None;
		public Keys OrderNew = Keys.None;
		public Keys OrderNewSell = Keys.None;
		public Keys OrderEnquire = Keys.None;
		public Keys OrderUpdate = Keys.None;
		public Keys OrderCancel = Keys.None;
		public Keys OrderUpdateLastQty = Keys.None;
		public Keys OrderUpdateLastPrice = Keys.None;
		public Keys OrderCancelLast = Keys.None;
		public Keys OrderCancelAll = Keys.None;
		public Keys OrderCancelBuy = Keys.None;
		public Keys OrderCancelSell = Keys.None;
		public Keys HoldLastOrder = Keys.None;
		public Keys HoldAllOrders = Keys.None;
		public Keys ReleaseLastOrder = Keys.None;
		public Keys ReleaseAllOrders = Keys.None;
		public Keys ClientPortfolio = Keys.None;
		public Keys ActiveClientList = Keys.None;
		public Keys ClearScreen = Keys.None;
		public Keys ClearField = Keys.None;
		public Keys GoToClient = Keys.None;
		public Keys GoToProduct = Keys.None;
		public Keys GoToPrice = Keys.None;
		public Keys GoToQty = Keys.None;
		public Keys GoToType = Keys.None;
		public Keys LockClient = Keys.None;
		public Keys LockProduct = Keys.None;
		public Keys LockPrice = Keys.None;
		public Keys LockQty = Keys.None;
		public Keys LockType = Keys.None;
		public Keys PriceUp = Keys.None;
		public Keys PriceDown = Keys.None;
		public Keys QtyUp = Keys.None;
		public Keys QtyDown = Keys.None;
		public Keys Keys000 = Keys.None;
		public Keys Keys000000 = Keys.None;
		public Keys Keys000000000 = Keys.None;
		#endregion

		/// <summary>
		/// Buy and sell keys move the cursor on to the next field.
		/// </summary>
		public bool moveCursorWhenBS = true;

		public OrderInputShortcutKeys()
		{
		}

		#region methods
		/// <summary>
		/// True when a_key is one of the keys set here.
		/// </summary>
		public virtual bool isShortCutKey(Keys a_key)
		{
			if (a_key == Keys.None)
			{
				return false;
			}
			foreach (FieldInfo l_field in getKeyFields())
			{
				if ((Keys)l_field.GetValue(this) == a_key)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The keys as "name=key" lines, for the screen settings.
		/// </summary>
		public virtual OrderInputShortcutKeysSetting createSetting()
		{
			OrderInputShortcutKeysSetting l_setting = new OrderInputShortcutKeysSetting();
			ArrayList l_keys = new ArrayList();
			foreach (FieldInfo l_field in getKeyFields())
			{
				l_keys.Add(l_field.Name + "=" + l_field.GetValue(this).ToString());
			}
			l_setting.keys = (string[])l_keys.ToArray(typeof(string));
			l_setting.moveCursorWhenBS = this.moveCursorWhenBS;
			return l_setting;
		}

		/// <summary>
		/// Sets the keys named in a_setting; keys it does not name stay as they are.
		/// </summary>
		public virtual void loadSetting(OrderInputShortcutKeysSetting a_setting)
		{
			if (a_setting == null || a_setting.keys == null)
			{
				return;
			}
			foreach (string l_line in a_setting.keys)
			{
				int l_pos = l_line.IndexOf('=');
				if (l_pos <= 0)
				{
					continue;
				}
				FieldInfo l_field = this.GetType().GetField(l_line.Substring(0, l_pos), BindingFlags.Public | BindingFlags.Instance);
				if (l_field != null && l_field.FieldType == typeof(Keys))
				{
					l_field.SetValue(this, Enum.Parse(typeof(Keys), l_line.Substring(l_pos + 1)));
				}
			}
			this.moveCursorWhenBS = a_setting.moveCursorWhenBS;
		}

		private FieldInfo[] getKeyFields()
		{
			ArrayList l_fields = new ArrayList();
			foreach (FieldInfo l_field in this.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (l_field.FieldType == typeof(Keys))
				{
					l_fields.Add(l_field);
				}
			}
			return (FieldInfo[])l_fields.ToArray(typeof(FieldInfo));
		}
		#endregion

		/// <summary>Switches the order type between "A" and the default type.</summary>
		public Keys AO = Keys.None;
		/// <summary>Appends seven zeros to the quantity.</summary>
		public Keys Qty10M = Keys.None;

		#region quote keys
		/// <summary>The keys a price quote screen passes on to the order input: fill the spread, the
		/// best bid, the best ask, the close, the last or the midpoint price, and step the price or
		/// quantity down and up.</summary>
		public Keys lv_key_spread = Keys.None;
		public Keys lv_key_bid = Keys.None;
		public Keys lv_key_ask = Keys.None;
		public Keys lv_key_close = Keys.None;
		public Keys lv_key_last = Keys.None;
		public Keys lv_key_midpoint = Keys.None;
		#endregion
	}
}
