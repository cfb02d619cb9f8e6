using System;

namespace lib.streaming
{
	/// <summary>
	/// The message that a broadcast receiver hands on (null for connection events).
	/// </summary>
	public class BroadcastReceiverEventArgs : EventArgs
	{
		public object data;
		/// <summary>For connection events: the connector the receiver listens on, and the event.</summary>
		public string feedDescription;
		public string message;

		public BroadcastReceiverEventArgs(object a_data)
		{
			data = a_data;
		}

		/// <summary>The message as a BroadcastMessage (action and data), or null for other messages.</summary>
		public BroadcastMessage broadcastMessage
		{
			get { return data as BroadcastMessage; }
		}

		/// <summary>For connection events: the event (Disconnected, Reconnecting, Reconnected).</summary>
		public string ErrorCode
		{
			get { return message; }
		}

		/// <summary>The cash entry of the message's first row (its data a DataTable or a DataRow).</summary>
		public CashEntry getCashEntry()
		{
			object l_data = broadcastMessage != null ? broadcastMessage.data : data;
			System.Data.DataTable l_table = l_data as System.Data.DataTable;
			return new CashEntry(l_table != null ? l_table.Rows[0] : (System.Data.DataRow)l_data);
		}

		/// <summary>The arguments the message carries: the data of a BroadcastMessage (or the data itself) as an array.</summary>
		public object[] args
		{
			get
			{
				object l_data = broadcastMessage != null ? broadcastMessage.data : data;
				return l_data as object[] ?? new object[] { l_data };
			}
		}
	}
}
