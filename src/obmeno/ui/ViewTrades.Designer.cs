using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.streaming;
using lib.ui.control;
using mts.client;

namespace obmeno.ui
{
	/// <summary>
	/// ViewTrades, its designer half: the trade grid and its context menu, the streaming state (filter,
	/// refresh flag, selected trade) and the raisers of the view's events.
	/// </summary>
	public partial class ViewTrades
	{
		#region designer fields
		private UIGrid gridData;
		private ContextMenu contextMenu;
		/// <summary>The label that shows the trade count, when the parent gives one.</summary>
		public Label trade_count_label;
		#endregion

		#region streaming state
		/// <summary>The filter sent to the broadcast server (null: none).</summary>
		protected StreamingFilter filter;
		/// <summary>Whether the next connect asks the server for the rows again.</summary>
		protected bool needRefresh = true;
		/// <summary>The trd_id of the row last clicked.</summary>
		protected object selected_key;
		private UICC m_uicc = new UICC();

		/// <summary>The screens that follow the selected trade.</summary>
		public UICC UICC
		{
			get { return m_uicc; }
		}

		/// <summary>Whether the view runs (not in the designer).</summary>
		protected bool isRunning
		{
			get { return !DesignMode; }
		}

		/// <summary>The trades shown, by trd_id.</summary>
		protected Dictionary<int, DataRow> trades
		{
			get
			{
				Dictionary<int, DataRow> l_trades = new Dictionary<int, DataRow>();
				if (dataTable != null && dataTable.Columns.Contains("trd_id"))
				{
					foreach (DataRow l_row in dataTable.Rows)
					{
						if (l_row["trd_id"] is int)
						{
							l_trades[(int)l_row["trd_id"]] = l_row;
						}
					}
				}
				return l_trades;
			}
		}
		#endregion

		#region broadcast receiver
		/// <summary>Follows the connection events of the shared receiver until the view is disposed.</summary>
		private void connectBroadcastReceiver()
		{
			BroadcastReceiver l_receiver = BroadcastReceiver.Instance;
			l_receiver.Reconnected += broadcastReceiver_Reconnected;
			l_receiver.Reconnecting += broadcastReceiver_Reconnecting;
			l_receiver.Disconnected += broadcastReceiver_Disconnected;
			this.Disposed += delegate(object sender, EventArgs e)
			{
				l_receiver.Reconnected -= broadcastReceiver_Reconnected;
				l_receiver.Reconnecting -= broadcastReceiver_Reconnecting;
				l_receiver.Disconnected -= broadcastReceiver_Disconnected;
			};
		}
		#endregion

		#region sorting
		/// <summary>Sorts the grid by the columns, ascending, in the order given.</summary>
		private void setSortOrderInternal(string[] a_sort_columns)
		{
			gridData.RootTable.SortKeys.Clear();
			foreach (string l_key in a_sort_columns)
			{
				GridEXColumn l_col = gridData.RootTable.Columns[l_key];
				if (l_col != null)
				{
					gridData.RootTable.SortKeys.Add(new GridEXSortKey(l_col, Janus.Windows.GridEX.SortOrder.Ascending));
				}
			}
		}
		#endregion

		#region event raisers
		protected virtual void OnReconnected(BroadcastReceiverEventArgs e)
		{
			if (Reconnected != null)
			{
				Reconnected(this, e);
			}
		}

		protected virtual void OnReconnecting(BroadcastReceiverEventArgs e)
		{
			if (Reconnecting != null)
			{
				Reconnecting(this, e);
			}
		}

		protected virtual void OnDisconnected(BroadcastReceiverEventArgs e)
		{
			if (Disconnected != null)
			{
				Disconnected(this, e);
			}
		}

		protected virtual void OnContextMenuPopup(EventArgs e)
		{
			if (ContextMenuPopup != null)
			{
				ContextMenuPopup(this, e);
			}
		}

		protected virtual void OnContextMenuFunctionClicked(ContextMenuFunctionEventArgs e)
		{
			if (ContextMenuFunctionClicked != null)
			{
				ContextMenuFunctionClicked(this, e);
			}
		}
		#endregion
	}
}
