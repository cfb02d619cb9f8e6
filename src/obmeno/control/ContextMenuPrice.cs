/*
 * Builds and pops up a context menu of candidate prices for an order field. The prices are stepped
 * through the valid levels of a PriceSpreadChecker built for the code, sub-type, exchange and
 * current price. Each item carries its price in its own ItemInfo. A click goes through
 * ItemInfo.performAction to performTask, which closes the menu and raises ActionPerformed with the
 * bound record's NAME and the chosen price. Each show call first clears the items left by the
 * previous one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using lib.events;
using obmeno.order;

namespace obmeno.control {
	public class ContextMenuPrice : UIContextMenu {

		public event StateEventHandler ActionPerformed;
		private System.ComponentModel.Container components = null;
		private PriceSpreadChecker checker = null;

		public ContextMenuPrice(System.ComponentModel.IContainer container) {
		}

		public ContextMenuPrice() {
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
		}

		#endregion

		/// <summary>
		/// Holds one menu item's value so that item's Click handler can report it; one instance is
		/// made per item.
		/// </summary>
		public class ItemInfo {
			private ContextMenuPrice menu;
			private decimal itemValue;

			public ItemInfo(ContextMenuPrice a_menu, decimal a_value) {
				menu = a_menu;
				itemValue = a_value; 
			}

			public void performAction(object sender, EventArgs e) {
				menu.performTask(itemValue);
			}

		}

		public void show(Control a_parent_control, decimal a_curr_price, decimal a_decimal_denom, string a_ps_code, string a_sub_type, string a_exchange, string a_text) {
			// Opens the menu at the mouse cursor, converted to the parent's client coordinates,
			// and always appends the current-price item.
			show(a_parent_control, a_curr_price, a_decimal_denom, a_ps_code, a_sub_type, a_exchange, a_text, a_parent_control.PointToClient(Control.MousePosition).X, a_parent_control.PointToClient(Control.MousePosition).Y, true);
		}

		public void show(Control a_parent_control, decimal a_curr_price, decimal a_decimal_denom, string a_ps_code, string a_sub_type, string a_exchange, string a_text, int a_x, int a_y, bool a_show_curr_price) {
			lib.ui.control.UIMenuItem item;
			decimal price, delta;

			if (count > 0)
				removeAll();

			// The checker is rebuilt on every call so its step and bands match this code,
			// sub-type, exchange and price. When it reports disabled, no price items are added and
			// only the optional current-price item appears.
			checker = new PriceSpreadChecker(a_ps_code, a_sub_type, decimal.Zero, decimal.Zero, decimal.Zero, a_curr_price, a_exchange);
			if (!checker.disabled) {

				delta = checker.currentTable.delta;
				if (a_show_curr_price) {

					// The start is the lowest band's lower bound when no price is set, otherwise
					// 100 steps below the current price. An invalid start moves up to the first
					// band lower bound above it. For example, price 250 with step 0.5 starts at
					// 200.
					if (a_curr_price == 0)
						price = checker.currentTable.codes[0].lower;
					else {
						price = a_curr_price - delta * 100;
						if (!checker.isValidNumber(price, true)) {
							decimal tmp = 0;
							for (int i = 0; i < checker.currentTable.codes.Count; i++) {
								tmp = checker.currentTable.codes[i].lower;
								if (tmp > price) {
									price = tmp;
									break;
								}
							}
						}
					}

					// The start has a floor of 1000 for a table of size 145 and 100 otherwise.
					if (checker.currentTable.size == 145) {
						if (price < 1000.00M)
							price = 1000.00M;
					}
					else {
						if (price < 100.00M)
							price = 100.00M;
					}
								

					// pre-open
					for (int i = 0; i < 51; i++, price += delta) {
						if (checker.isValidNumber(price))
							addMenuItem(price, lib.util.CNumber.format(price, a_decimal_denom), true);
					}

					// The step becomes the last band's upper bound. The price is rounded down to a
					// multiple of it when far enough below it, and on every path it ends at or
					// below -1000 or -100 for size 145, or -100 or -10 otherwise, before a second
					// 51-step pass lists the valid levels.
					if (checker.currentTable.size == 145) {
						delta = checker.currentTable.codes[checker.currentTable.codes.Count - 1].upper;
						if (price < (delta - 1000 * checker.currentTable.delta)) {
							price = Math.Floor((price / delta)) * delta;
							if (price > -1000.00M)
								price = -1000.00M;
						}
						else {
							if (price > -100.00M)
								price = -100.00M;
						}
					}
					else {
						delta = checker.currentTable.codes[checker.currentTable.codes.Count - 1].upper;
						if (price < (delta - 100 * checker.currentTable.delta)) {
							price = Math.Floor((price / delta)) * delta;
							if (price > -100.00M)
								price = -100.00M;
						}
						else {
							if (price > -10.00M)
								price = -10.00M;
						}
					}


					// pre-open
					for (int i = 0; i < 51; i++, price += delta) {
						if (checker.isValidNumber(price))
							addMenuItem(price, lib.util.CNumber.format(price, a_decimal_denom), true);
					}
				}
				else if (a_curr_price == checker.minPriceAll()) {
					// pre-close and pre-open, when a_curr_price = minPriceAll()
					price = a_curr_price;
					// Each listed level uses two loop counts because of the extra ++i, while the
					// price moves one step per pass. That gives at most 26 consecutive levels from
					// two steps above the current price. For example, price 100 with step 1 lists
					// 102 to 127.
					for (int i = 0; i < 51; i++, price += delta) {
						if ((price + delta * 2) <= checker.maxPriceMkt() && checker.isValidNumber(price + delta * 2)) {
							addMenuItem(price + delta * 2, lib.util.CNumber.format(price + delta * 2, a_decimal_denom), true);
							++i;
						}
					}
				}
				else if (a_curr_price == checker.maxPriceMkt()) {
					// pre-close and pre-open, when a_curr_price = maxPriceMkt()
					price = a_curr_price;
					// This mirrors the branch above, giving at most 26 levels downward from two
					// steps below the current price, none below minPriceAll.
					for (int i = 0; i < 51; i++, price -= delta) {
						if ((price - delta * 2) >= checker.minPriceAll() && checker.isValidNumber(price - delta * 2)) {
							addMenuItem(price - delta * 2, lib.util.CNumber.format(price - delta * 2, a_decimal_denom), true);
							++i;
						}
					}
				}	
				else {
					// pre-close
					price = a_curr_price + delta * 50;
					if (!checker.isValidNumber(price, true)) {
						decimal tmp = price;
						for (int i = 0; i < checker.currentTable.codes.Count; i++) {
							tmp = checker.currentTable.codes[i].upper;
							if (tmp > price) {
								price = tmp;
								break;
							}
						}
					}

					if (price > checker.maxPriceMkt())
						price = checker.maxPriceMkt();

					for (int i = 0; i < 51; i++, price -= delta) {
						if ((price - delta * 2) <= checker.maxPriceMkt() && checker.isValidNumber(price - delta * 2)) {
							addMenuItem(price - delta * 2, lib.util.CNumber.format(price - delta * 2, a_decimal_denom), true); 
							++i;
						}
					}

					price = a_curr_price;
					for (int i = 0; i < 51; i++, price += delta) {
						if ((price + delta * 2) <= checker.maxPriceMkt() && checker.isValidNumber(price + delta * 2)) {
							addMenuItem(price + delta * 2, lib.util.CNumber.format(price + delta * 2, a_decimal_denom), true);
							++i;
						}
					}
				}
			}
			  
			// The current-price item is appended last, whether or not the checker was disabled.
			if (a_show_curr_price) {
				item = new UIMenuItem();
				item.Text = "curr. price [" + lib.util.CNumber.format(a_curr_price, a_decimal_denom) + "]";
				item.Click += new EventHandler(new ItemInfo(this, a_curr_price).performAction);
				items.Add(item);
				++count;
			}

			show(a_parent_control, a_x, a_y);
		}

		/// <summary>
		/// Each item gets its own ItemInfo so a click reports a_price, not the formatted text;
		/// count is increased with every added item.
		/// </summary>
		private void addMenuItem(decimal a_price, string a_text, bool a_always_visible) {
			lib.ui.control.UIMenuItem item = new lib.ui.control.UIMenuItem();
			item.Text = a_text;
			item.Click += new EventHandler(new ItemInfo(this, a_price).performAction);
			items.Add(item);
			++count;

		}

		/// <summary>
		/// The menu is closed before the event is raised. NAME is read from the current object of
		/// the parent control's first data binding, so that control needs at least one binding
		/// whose current row is a LibUICommon, or the index or the cast fails.
		/// </summary>
		public void performTask(decimal a_value) {
			dispose();
			if (ActionPerformed != null)
				ActionPerformed(((LibUICommon) getParentControl().BindingContext[getParentControl().DataBindings[0].DataSource, getParentControl().DataBindings[0].BindingMemberInfo.BindingPath].Current).NAME, new StateEventArgs(a_value));
		}
	}
}
