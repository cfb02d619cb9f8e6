using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>
	/// A field whose value is chosen from a list (ValueList) shown in a drop-down grid: the text
	/// field shows DisplayMember and the value is ValueMember of the row chosen.
	/// </summary>
	public class UIGridComboField : UserControl
	{
		#region Nested

		/// <summary>The field's text box with its drop-down grid and the filters the grid is chosen by.</summary>
		public class ComboText : ComboBox
		{
			public FilterEditType GridFilterEditType { get; set; }

			/// <summary>The drop-down grid of the list.</summary>
			public GridEX GridEX { get; } = new GridEX();

			/// <summary>The filters of the list, by name.</summary>
			public Dictionary<string, object> GridFilterTypes { get; } = new Dictionary<string, object>();
		}

		#endregion

		public UIGridComboField()
		{
			this.TextField.Dock = DockStyle.Fill;
			this.Controls.Add(this.TextField);
			this.Height = this.TextField.Height;
		}

		public ComboText TextField { get; } = new ComboText();

		/// <summary>The rows to choose from (a DataTable).</summary>
		public object ValueList { get; set; }

		public string ValueMember { get; set; }

		public string DisplayMember { get; set; }

		/// <summary>The binding the field's text follows.</summary>
		public UISingleBind DataBinding { get; set; }

		/// <summary>Lists the rows of ValueList in the text field.</summary>
		public void init()
		{
			this.TextField.DataSource = this.ValueList as DataTable;
			if (this.TextField.DataSource != null)
			{
				this.TextField.DisplayMember = this.DisplayMember;
				this.TextField.ValueMember = this.ValueMember;
			}
		}
	}
}
