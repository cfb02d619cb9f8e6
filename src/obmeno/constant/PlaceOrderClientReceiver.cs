using System;
using obmeno.order;

namespace obmeno.constant
{
	/// <summary>
	/// Where the reply to an order request goes: the waiting dialog shown meanwhile is closed, the
	/// receiver of an action (an approval) is handed the outcome, and a refusal is shown over the view.
	/// </summary>
	public class PlaceOrderClientReceiver
	{
		private object m_view;
		private obmeno.broadcast.BroadcastReceiver m_receiver;
		private obmeno.dialog.DialogWaiting m_dialog;
		private ManageOrdersReceiver m_action;

		public PlaceOrderClientReceiver(object a_view, obmeno.broadcast.BroadcastReceiver a_receiver, obmeno.dialog.DialogWaiting a_dialog, ManageOrdersReceiver a_action)
		{
			m_view = a_view;
			m_receiver = a_receiver;
			m_dialog = a_dialog;
			m_action = a_action;
		}

		/// <summary>The request the reply answers.</summary>
		public string requestId
		{
			get { return m_receiver == null ? null : m_receiver.id; }
		}

		/// <summary>Hands on the engine's answer a_result, or its refusal a_error.</summary>
		public void complete(OrderReturnInfo a_result, Exception a_error)
		{
			if (m_dialog != null)
			{
				m_dialog.close();
			}
			if (m_action != null)
			{
				m_action.complete(a_result, a_error);
			}
			else if (a_error != null)
			{
				System.Windows.Forms.MessageBox.Show(m_view as System.Windows.Forms.IWin32Window, a_error.Message);
			}
		}
	}
}
