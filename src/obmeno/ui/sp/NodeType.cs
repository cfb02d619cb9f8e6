using System;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The level of a ProductTreeNode in the SP product tree: an exchange, a product or a contract
	/// month of a product.
	/// </summary>
	public enum NodeType
	{
		Exchange,
		product,
		ProductMonth
	}
}
