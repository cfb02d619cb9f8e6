/*
 * Bond order list view that exposes connection, bond, context menu, row and cell events to its
 * host. Two of these events are not stored here but pass subscriptions straight to the context
 * menu's Popup and the grid's FormattingRow, so handlers attach to those controls directly. Menu
 * entries carry a function key separate from their display text, which
 * ContextMenuFunctionEventArgs can hand to listeners.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui;
using lib.ui.control;
using Janus.Windows.GridEX;
using lib.core;
using lib.core.service;
using lib.streaming;
using lib.common;
using obmeno.datasource;
using obmeno.datasource.ebanker;
using obmeno.ui.tools;

namespace obmeno.ui
{
	public partial class ViewBondOrders : UIView
	{
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;
		public event BondEventHandler BondReceived;
		public event BondEventHandler BondUpdated;
		public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;

		/// <summary>
		/// Adding or removing a handler goes straight to contextMenu.Popup; the view keeps no
		/// handler list of its own.
		/// </summary>
		public event EventHandler ContextMenuPopup
		{
			add { contextMenu.Popup += value; }
			remove { contextMenu.Popup -= value; }
		}

		/// <summary>
		/// Subscribers are attached to gridData.FormattingRow, so they run as the grid formats each
		/// row.
		/// </summary>
		public event RowLoadEventHandler LoadingRow
		{
			add { gridData.FormattingRow += value; }
			remove { gridData.FormattingRow -= value; }
		}

		public event EditingCellEventHandler EditingCell;
		public event MouseEventHandler RowClick;

		/// <summary>
		/// Menu item whose function key is fixed at construction and kept apart from Text, so the
		/// shown label can change while the key stays the same.
		/// </summary>
		public class ContextMenuItem : MenuItem
		{
			public string contextMenuFunction { get; private set; }

			public void resetText() { }

			public ContextMenuItem(string a_func, string a_text)
			{
				contextMenuFunction = a_func;
				Text = a_text;
			}
		}

		/// <summary>
		/// Holds a menu function key that is set once at construction and read-only afterwards.
		/// </summary>
		public class ContextMenuFunctionEventArgs : EventArgs
		{
			public string contextMenuFunction { get; private set; }

			public ContextMenuFunctionEventArgs(string a_func)
			{
				contextMenuFunction = a_func;
			}
		}

		/// <summary>
		/// Derives from CancelEventArgs, so handlers can set Cancel.
		/// </summary>
		public class BondEventArgs : CancelEventArgs
		{
			public BondEventArgs(DataTable data) { }
		}

		public ViewBondOrders() { }

		public ViewBondOrders(IContainer container) { }

		void init() { }

		public static void rowFormatGrid(RowLoadEventArgs e) { }

		public static void initGrid(UIGrid a_grid) { }

		public void initBroadcastReceiver() { }

		public UIGrid grid { get; private set; }

		/// <summary>
		/// The getter returns true whatever is assigned, matching the DefaultValue that the
		/// designer uses to decide whether to write the property out.
		/// </summary>
		[DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove
		{
			get { return true; }
			set { }
		}

		void gridData_ApplyingFilter(object sender, CancelEventArgs e) { }

		public static void rowApplyFilterGrid(GridEX a_grid, CancelEventArgs e) { }
	}
}
