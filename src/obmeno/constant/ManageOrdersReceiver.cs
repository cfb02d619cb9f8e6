using System;
using obmeno.order;

namespace obmeno.constant
{
	/// <summary>
	/// The receiver of an order action's outcome: the reply keys it reads (the method status path) and
	/// the handler the outcome goes to.
	/// </summary>
	public class ManageOrdersReceiver
	{
		public delegate void CompleteHandler(OrderReturnInfo a_result, Exception a_error);

		private CompleteHandler m_handler;

		public ManageOrdersReceiver(string[] a_status_path, CompleteHandler a_handler, object a_view, object a_state)
		{
			this.statusPath = a_status_path;
			m_handler = a_handler;
		}

		/// <summary>The keys, outermost first, under which a reply holds the method's status.</summary>
		public string[] statusPath { get; private set; }

		public void complete(OrderReturnInfo a_result, Exception a_error)
		{
			if (m_handler != null)
			{
				m_handler(a_result, a_error);
			}
		}
	}
}
