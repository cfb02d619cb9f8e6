using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The SP product tree: a node for each exchange, under it a node for each of its products
	/// (ProductTreeNode, NodeType.product, with the product row), as the product look-up gives them;
	/// in optionMonthTreeMode, under each exchange a node for each product group that has options,
	/// and under it a node for each of the group's option months.
	/// </summary>
	public class ViewSPSelectProductTree : UIView
	{
		#region fields
		public readonly TreeView tree = new TreeView();
		public bool optionMonthTreeMode;
		#endregion

		public ViewSPSelectProductTree()
		{
			tree.Dock = DockStyle.Fill;
			tree.Name = "tree";
			Controls.Add(tree);
		}

		#region public method
		/// <summary>Lists the exchanges and their products.</summary>
		public override void initializeUI()
		{
			base.initializeUI();
			tree.Nodes.Clear();
			DataTable l_exchanges = ClientInfo.CurrentDBEngine.retrieveTable("Lookup.EXCHANGE", new ParameterRow());
			foreach (DataRow l_exchange in l_exchanges.Rows)
			{
				string l_code = l_exchange["code"].ToString();
				ProductTreeNode l_node = new ProductTreeNode(l_code, null, NodeType.Exchange, l_exchange["name"].ToString(), null, null);
				if (optionMonthTreeMode)
				{
					addOptionMonthNodes(l_node);
					if (l_node.Nodes.Count > 0)
					{
						tree.Nodes.Add(l_node);
					}
					continue;
				}
				ParameterRow l_conditions = new ParameterRow();
				l_conditions.addParameter("exchange_code", l_code);
				foreach (DataRow l_product in ClientInfo.CurrentDBEngine.retrieveTable("TextBoxProduct.GetProduct", l_conditions).Rows)
				{
					l_node.Nodes.Add(new ProductTreeNode(l_code, null, NodeType.product, l_product["product_code"] + " " + l_product["product_name"], null, l_product));
				}
				tree.Nodes.Add(l_node);
			}
		}
		#endregion

		#region private method
		/// <summary>Adds to the exchange's node a node for each of its product groups with options, each with a node per option month.</summary>
		private void addOptionMonthNodes(ProductTreeNode a_exchange)
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("exchange_code", a_exchange.exchange);
			DataTable l_products = ClientInfo.CurrentDBEngine.retrieveTable("ViewSPSelectProductTree.GetProductGroupProduct", l_conditions);
			foreach (DataRow l_product in l_products.Select("product_type = 'OPT'", "product_group, contract_month"))
			{
				string l_group = l_product["product_group"].ToString();
				string l_month = l_product["contract_month"].ToString();
				ProductTreeNode l_groupNode = (ProductTreeNode)a_exchange.Nodes[l_group];
				if (l_groupNode == null)
				{
					l_groupNode = findProductGroupNode(a_exchange.exchange, l_group);
					l_groupNode.Name = l_group;
					a_exchange.Nodes.Add(l_groupNode);
				}
				if (!l_groupNode.Nodes.ContainsKey(l_month))
				{
					ProductTreeNode l_monthNode = new ProductTreeNode(a_exchange.exchange, l_group, NodeType.product, l_month, null, null);
					l_monthNode.Name = l_month;
					l_groupNode.Nodes.Add(l_monthNode);
				}
			}
		}
		#endregion

		#region product groups
		private static System.Collections.Generic.Dictionary<string, ProductTreeNode> s_groupNodes = new System.Collections.Generic.Dictionary<string, ProductTreeNode>();

		/// <summary>The node of an exchange's product group (its contracts not yet loaded).</summary>
		public static ProductTreeNode findProductGroupNode(string a_exchange, string a_product_group)
		{
			return new ProductTreeNode(a_exchange, a_product_group, NodeType.product, obmeno.info.MTSClientInfo.getProductGroupName(a_exchange, a_product_group), null, null);
		}

		/// <summary>The node of a_node's product group with a node for each of the group's contracts (NodeType.ProductMonth,
		/// with the product row), loaded once per exchange and group.</summary>
		public static ProductTreeNode getCachedProductGroupNode(ProductTreeNode a_node)
		{
			string l_key = a_node.exchange + ":" + a_node.product_group;
			lock (s_groupNodes)
			{
				ProductTreeNode l_node;
				if (!s_groupNodes.TryGetValue(l_key, out l_node))
				{
					l_node = findProductGroupNode(a_node.exchange, a_node.product_group);
					ParameterRow l_conditions = new ParameterRow();
					l_conditions.addParameter("exchange_code", a_node.exchange);
					l_conditions.addParameter("product_group", a_node.product_group);
					foreach (DataRow l_product in ClientInfo.CurrentDBEngine.retrieveTable("ViewSPSelectProductTree.GetProductGroupProduct", l_conditions).Rows)
					{
						l_node.Nodes.Add(new ProductTreeNode(a_node.exchange, a_node.product_group, NodeType.ProductMonth, l_product["product_code"].ToString(), null, l_product));
					}
					s_groupNodes[l_key] = l_node;
				}
				return l_node;
			}
		}
		#endregion
	}
}
