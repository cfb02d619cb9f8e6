// Stand-in for the back end's order queue manager (MTSServiceNames.OrderQueueManager): keeps the queues of
// orders that wait for a dealer ("<exchange>-ORDER", filled by the trading engine stand-in for the exchanges of
// data/dealer_exchanges.tsv, and "<exchange>-CR" for change requests) and hands each order to one ready
// distributor whose filter passes it: a new order taken this way becomes Processing, the change is broadcast
// as an OrderJournalMessage and the order goes to the distributor as a QueueMessage.
using System;
using System.Collections.Generic;
using System.Data;
using lib.info;
using lib.queue;
using lib.service;
using lib.streaming;
using obmeno.order;
using obmeno.streaming;

namespace obmeno.server
{
	public class OrderQueueManager : IQueueManager
	{
		private static Dictionary<string, List<DSOrders>> s_queues = new Dictionary<string, List<DSOrders>>();
		private static Dictionary<string, string> s_distributorQueues = new Dictionary<string, string>();
		private static Dictionary<string, StreamingFilter> s_distributorFilters = new Dictionary<string, StreamingFilter>();
		/// <summary>The ready distributors, in the order they became ready.</summary>
		private static List<string> s_ready = new List<string>();

		#region queue
		/// <summary>Puts the order at the end of the queue and hands it out if a distributor waits for it.</summary>
		public static void enqueue(string a_queue_name, DSOrders a_order)
		{
			lock (s_queues)
			{
				List<DSOrders> l_queue;
				if (!s_queues.TryGetValue(a_queue_name, out l_queue))
				{
					l_queue = new List<DSOrders>();
					s_queues[a_queue_name] = l_queue;
				}
				l_queue.Add(a_order);
			}
			distribute();
		}

		public void setDistributionFilter(string a_distributor_id, string a_queue_name, StreamingFilter a_filter)
		{
			lock (s_queues)
			{
				s_distributorQueues[a_distributor_id] = a_queue_name;
				s_distributorFilters[a_distributor_id] = a_filter;
			}
		}

		public void setReady(string a_distributor_id, bool a_ready)
		{
			lock (s_queues)
			{
				s_ready.Remove(a_distributor_id);
				if (a_ready)
				{
					s_ready.Add(a_distributor_id);
				}
			}
			distribute();
		}

		/// <summary>Hands each ready distributor the first order of its queue that its filter passes.</summary>
		private static void distribute()
		{
			List<QueueMessage> l_taken = new List<QueueMessage>();
			lock (s_queues)
			{
				foreach (string l_id in s_ready.ToArray())
				{
					string l_queue_name;
					List<DSOrders> l_queue;
					if (!s_distributorQueues.TryGetValue(l_id, out l_queue_name) || !s_queues.TryGetValue(l_queue_name, out l_queue))
					{
						continue;
					}
					StreamingFilter l_filter = s_distributorFilters[l_id];
					foreach (DSOrders l_order in l_queue.ToArray())
					{
						DSOrders l_current = current(l_order);
						if (l_current == null)
						{
							l_queue.Remove(l_order);
							continue;
						}
						QueueMessage l_message = new QueueMessage(l_queue_name, l_current);
						if (l_filter == null || l_filter.filter(l_message))
						{
							l_queue.Remove(l_order);
							s_ready.Remove(l_id);
							l_message.distributorId = l_id;
							l_taken.Add(l_message);
							break;
						}
					}
				}
			}
			foreach (QueueMessage l_message in l_taken)
			{
				l_message.data = take((DSOrders)l_message.data);
				broadcast(l_message);
			}
		}

		/// <summary>A new order as it stands now, null once it no longer waits for a dealer; a change request as queued.</summary>
		private static DSOrders current(DSOrders a_order)
		{
			if (!a_order.orders[0].Iscr_action_codeNull())
			{
				return a_order;
			}
			DSOrders l_current = new TradingEngine().getOrderById(a_order.orders[0].order_id);
			return l_current.orders.Count > 0 && l_current.orders[0].order_status == OrderStatus.Queuing ? l_current : null;
		}

		/// <summary>A new order that is taken becomes Processing; answers the order as it stands.</summary>
		private static DSOrders take(DSOrders a_order)
		{
			DSOrders.ordersRow l_input = a_order.orders[0];
			if (!l_input.Iscr_action_codeNull())
			{
				return a_order;
			}
			DataTable l_orders = ServerData.getTable("orders");
			lock (l_orders)
			{
				foreach (DataRow l_row in l_orders.Rows)
				{
					if ((string)l_row["order_id"] == l_input.order_id && (string)l_row["order_status"] == OrderStatus.Queuing)
					{
						l_row["order_status"] = OrderStatus.Processing;
						l_row["updated_time"] = DateTime.Now;
					}
				}
			}
			DSOrders l_result = new TradingEngine().getOrderById(l_input.order_id);
			broadcast(new OrderJournalMessage(l_result));
			return l_result;
		}

		private static void broadcast(StreamingMessage a_message)
		{
			((IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST)).sendMsg(a_message);
		}
		#endregion
	}
}
