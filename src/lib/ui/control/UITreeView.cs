using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A tree of product groups; the *Member properties name the columns of the product table
	/// that the lookup views read for each node.
	/// </summary>
	public class UITreeView : TreeView
	{
		public UITreeView()
			: base()
		{
			this.HideSelection = false;
		}

		[DefaultValue(true)]
		public bool ShowTreeContextMenuStrip { get; set; } = true;

		[DefaultValue(null)]
		public string productCodeMember { get; set; }

		[DefaultValue(null)]
		public string productNameMember { get; set; }

		[DefaultValue(null)]
		public string productTypeMember { get; set; }

		[DefaultValue(null)]
		public string productSubTypeMember { get; set; }

		[DefaultValue(null)]
		public string productGroupMember { get; set; }

		[DefaultValue(null)]
		public string contractMonthMember { get; set; }

		[DefaultValue(null)]
		public string locationMember { get; set; }

		[DefaultValue(null)]
		public string criteriaMember { get; set; }

		[DefaultValue(null)]
		public string indentityMember { get; set; }

		[DefaultValue(null)]
		public string countMember { get; set; }

		[DefaultValue(null)]
		public string int1Member { get; set; }

		[DefaultValue(null)]
		public string int2Member { get; set; }
	}
}
