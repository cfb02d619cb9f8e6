using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The SP product tree: a node for each exchange, under it a node for each of its products
	/// (ProductTreeNode, NodeType.product, with the product row), as the product look-up gives them.
	/// </summary>
	public class ViewSPSelectProductTree : UIView
	{
		#region fields
		public readonly TreeView tree = new TreeView();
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
	}
}
