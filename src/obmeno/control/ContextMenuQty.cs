/*
 * Pops up a context menu of quantity choices around a given quantity, in lot-size steps, and
 * reports the chosen value. A click goes through the item's ItemInfo to performTask, which closes
 * the menu and raises ActionPerformed with the bound record's NAME and the quantity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using lib.events;

namespace obmeno.control {
	public class ContextMenuQty : UIContextMenu {

		public event StateEventHandler ActionPerformed;
		private System.ComponentModel.Container components = null;
		
		public ContextMenuQty(System.ComponentModel.IContainer container) {
		}

		public ContextMenuQty() {
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
		}
		#endregion

		public class ItemInfo {
			private ContextMenuQty menu;
			private decimal itemValue;

			public ItemInfo(ContextMenuQty a_menu, decimal a_value) {
				menu = a_menu;
				itemValue = a_value; 
			}

			public void performAction(object sender, EventArgs e) {
				menu.performTask(itemValue);
			}

		}

		public void show(Control a_parent_control, decimal a_qty, decimal a_lot_size, string a_exchange, string a_text) {
			// Opens the menu at the mouse cursor, converted to the parent's client coordinates.
			show(a_parent_control, a_qty, a_lot_size, a_exchange, a_text, a_parent_control.PointToClient(Control.MousePosition).X, a_parent_control.PointToClient(Control.MousePosition).Y);
		}

		public void show(Control a_parent_control, decimal a_qty, decimal a_lot_size, string a_exchange, string a_text, int a_x, int a_y) {
			// This first item shows the quantity with no decimals and has no Click handler, so it
			// only labels the menu. It is created before the old items are cleared and is then
			// added first.
			lib.ui.control.UIMenuItem item = new lib.ui.control.UIMenuItem();

			item.Text = lib.util.CNumber.format(a_qty, 0);

			if (count > 0)
				removeAll();

			items.Add(item);
			++count;
				
			// Six choices follow in a fixed order: the quantity, 1000, plus 50 and 100 lots, then
			// minus 50 and 100 lots. For example, qty 2000 with lot 10 gives 2000, 1000, 2500,
			// 3000, 1500, 1000; no check rejects repeats or values below zero.
			addMenuItem(a_qty, lib.util.CNumber.format(a_qty, a_lot_size));
			addMenuItem(1000, lib.util.CNumber.format(1000, a_lot_size));
			addMenuItem(a_qty + (a_lot_size * 50), lib.util.CNumber.format(a_qty + (a_lot_size * 50), a_lot_size));
			addMenuItem(a_qty + (a_lot_size * 100), lib.util.CNumber.format(a_qty + (a_lot_size * 100), a_lot_size));
			addMenuItem(a_qty - (a_lot_size * 50), lib.util.CNumber.format(a_qty - (a_lot_size * 50), a_lot_size));
			addMenuItem(a_qty - (a_lot_size * 100), lib.util.CNumber.format(a_qty - (a_lot_size * 100), a_lot_size));

			show(a_parent_control, a_x, a_y);
		}

		private void addMenuItem(decimal a_qty, string a_text) {
			lib.ui.control.UIMenuItem item = new lib.ui.control.UIMenuItem();
			item.Text = a_text;
			item.Click += new EventHandler(new ItemInfo(this, a_qty).performAction);
			items.Add(item);
			++count;
		}

		/// <summary>
		/// The menu is closed first, and the parent's first data binding must have a current row
		/// that is a LibUICommon.
		/// </summary>
		public void performTask(decimal a_value) {
			dispose();
			if (ActionPerformed != null)
				ActionPerformed(((LibUICommon) getParentControl().BindingContext[getParentControl().DataBindings[0].DataSource, getParentControl().DataBindings[0].BindingMemberInfo.BindingPath].Current).NAME, new StateEventArgs(a_value));
		}
	}
}
