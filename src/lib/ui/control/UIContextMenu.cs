using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A context menu that is filled item by item (items, count), shown over a parent control and
	/// remembers that control (getParentControl) for the action raised by a chosen item.
	/// </summary>
	public class UIContextMenu : ContextMenu, UIControl
	{
		#region Delegates

		public delegate void ContextMenuActionHandler(object a_sender, EventArgs a_e);

		#endregion

		#region Fields

		private Control m_parentControl = null;

		/// <summary>
		/// Number of items added since the last removeAll.
		/// </summary>
		protected int count = 0;

		#endregion

		#region Events

		public event ContextMenuActionHandler ActionPerformed;

		#endregion

		#region Constructors

		public UIContextMenu()
			: base()
		{
		}

		public UIContextMenu(IContainer a_container)
			: this()
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// The menu's items.
		/// </summary>
		protected Menu.MenuItemCollection items
		{
			get { return this.MenuItems; }
		}

		[DefaultValue(typeof(Color), "")]
		public Color ContextMenuHightlightColor { get; set; }

		/// <summary>
		/// Where the menu opens in its parent control when shown without a position.
		/// </summary>
		public Point Location { get; set; }

		[DefaultValue(1.0)]
		public double Opacity { get; set; }

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(Color), "")]
		public Color AntialiasingBackColor { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Shows the texts of the items: an "=key" text as the message of key, and each [key] of a
		/// text as its message.
		/// </summary>
		public virtual void initializeUI()
		{
			translateItems(this.MenuItems);
		}

		private static void translateItems(Menu.MenuItemCollection a_items)
		{
			foreach (MenuItem l_item in a_items)
			{
				string l_text = l_item.Text;
				if (l_text != null && l_text.Length > 1 && l_text[0] == '=')
				{
					l_item.Text = lib.info.ClientInfo.msg(l_text.Substring(1));
				}
				else if (l_text != null && l_text.IndexOf('[') >= 0)
				{
					l_item.Text = lib.util.Library.getLocalizedString(lib.info.ClientInfo.CurrentLanguage, l_text);
				}
				translateItems(l_item.MenuItems);
			}
		}

		public Control getParentControl()
		{
			return m_parentControl;
		}

		public void removeAll()
		{
			this.MenuItems.Clear();
			count = 0;
		}

		public void show(Control a_parentControl, int a_x, int a_y)
		{
			m_parentControl = a_parentControl;
			this.Show(a_parentControl, new Point(a_x, a_y));
		}

		public void show(Control a_parentControl)
		{
			show(a_parentControl, this.Location.X, this.Location.Y);
		}

		/// <summary>
		/// Drops the items after a choice; the parent control stays known to the action.
		/// </summary>
		public void dispose()
		{
			removeAll();
		}

		protected void performAction(object a_sender, EventArgs a_e)
		{
			ContextMenuActionHandler l_handler = this.ActionPerformed;
			if (l_handler != null)
			{
				l_handler(a_sender, a_e);
			}
		}

		#endregion
	}
}
