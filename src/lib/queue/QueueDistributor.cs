using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.info;
using lib.net;
using lib.service;
using lib.streaming;
using lib.util;

namespace lib.queue
{
	/// <summary>
	/// Takes messages one at a time from a queue of a queue manager service (IQueueManager): connect names the
	/// service, setDistributionFilter the queue and the filter of the messages wanted, and setReady(true) asks for
	/// the next one. The manager hands it over on the streaming socket, and MessageDistributed is
	/// raised on the thread of parentControl. Each setReady(true) takes one message.
	/// </summary>
	public class QueueDistributor : Component
	{
		public delegate void QueueDistributorEventHandler(object sender, QueueDistributorEventArgs e);

		public event QueueDistributorEventHandler MessageDistributed;

		public Control parentControl;

		private string m_id = Guid.NewGuid().ToString();
		private IQueueManager m_manager;
		private SocketConnector m_connector;
		private BroadcastReceiver m_receiver;
		private string m_queueName;
		private StreamingFilter m_filter;
		private bool m_filterSent;

		public QueueDistributor()
		{
		}

		public QueueDistributor(IContainer a_container)
		{
			a_container.Add(this);
		}

		#region queue
		/// <summary>Finds the queue manager service and listens, on a streaming connection of its own, for the
		/// messages handed to this distributor.</summary>
		public void connect(string a_service_name)
		{
			m_manager = (IQueueManager)ObjectRepository.getServerService(a_service_name);
			m_connector = new SocketConnector();
			m_connector.parentControl = parentControl;
			HostInfo l_host = ClientInfo.getConnectHost("BROADCAST");
			if (!Library.isEmpty(l_host.serverName))
			{
				m_connector.hostName = l_host.serverName;
			}
			m_connector.portNo = l_host.servicePort;
			m_receiver = new BroadcastReceiver();
			m_receiver.MessageReceived += new BroadcastReceiverEventHandler(receiver_MessageReceived);
			m_receiver.socketReceiver = m_connector;
			m_receiver.setFilter(new QueueMessageFilter(m_id), true);
		}

		public void setDistributionFilter(string a_queue_name, StreamingFilter a_filter)
		{
			setDistributionFilter(a_queue_name, a_filter, true);
		}

		/// <summary>Sets the queue and the filter; a_refresh sends them to the manager now, else with the next setReady.</summary>
		public void setDistributionFilter(string a_queue_name, StreamingFilter a_filter, bool a_refresh)
		{
			m_queueName = a_queue_name;
			m_filter = a_filter;
			m_filterSent = false;
			if (a_refresh)
			{
				sendFilter();
			}
		}

		public void setReady(bool a_ready)
		{
			if (!m_filterSent)
			{
				sendFilter();
			}
			m_manager.setReady(m_id, a_ready);
		}

		private void sendFilter()
		{
			m_manager.setDistributionFilter(m_id, m_queueName, m_filter);
			m_filterSent = true;
		}
		#endregion

		#region events
		private void receiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			QueueMessage l_message = (QueueMessage)e.data;
			if (parentControl != null && parentControl.InvokeRequired)
			{
				parentControl.BeginInvoke(new MethodInvoker(delegate () { raiseMessageDistributed(l_message); }));
			}
			else
			{
				raiseMessageDistributed(l_message);
			}
		}

		private void raiseMessageDistributed(QueueMessage a_message)
		{
			if (MessageDistributed == null || (parentControl != null && parentControl.IsDisposed))
			{
				return;
			}
			try
			{
				MessageDistributed(this, new QueueDistributorEventArgs(a_message));
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(parentControl, ex);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_receiver != null)
			{
				m_receiver.Dispose();
				m_receiver = null;
				m_connector.disconnect();
				try
				{
					m_manager.setReady(m_id, false);
				}
				catch (Exception ex)
				{
					Library.debugOut(this, ex);
				}
			}
			base.Dispose(disposing);
		}
	}
}
