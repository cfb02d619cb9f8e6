using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.control
{
	public partial class ViewLookupProductAllExchange2
	{
		#region designer fields
		/// <summary>The products of the node picked (Enter closes the dialog with OK when a row of it is selected).</summary>
		private UIGrid lookupGrid;
		#endregion

		#region tree nodes
		/// <summary>The top node of the product group, else null.</summary>
		private TreeNode getNodeProductGroupParent(string a_product_group)
		{
			foreach (TreeNode l_node in treeProductGroup.Nodes)
			{
				if (l_node.Text == a_product_group)
				{
					return l_node;
				}
			}
			return null;
		}

		/// <summary>The node under a_parent of the product type and sub-type, else null.</summary>
		private ExchangeTreeNode getNodeProductType(TreeNode a_parent, string a_product_type, string a_product_sub_type)
		{
			foreach (TreeNode l_node in a_parent.Nodes)
			{
				ExchangeTreeNode l_type = l_node as ExchangeTreeNode;
				if (l_type != null && l_type.product_type == a_product_type && l_type.product_sub_type == a_product_sub_type)
				{
					return l_type;
				}
			}
			return null;
		}

		/// <summary>The node under the product type node a_parent of the contract month, else null.</summary>
		private ExchangeTreeNode getNodeProductTypeContractMonth(TreeNode a_parent, string a_contract_month)
		{
			foreach (TreeNode l_node in a_parent.Nodes)
			{
				ExchangeTreeNode l_month = l_node as ExchangeTreeNode;
				if (l_month != null && l_month.contract_month == a_contract_month)
				{
					return l_month;
				}
			}
			return null;
		}
		#endregion
	}
}
