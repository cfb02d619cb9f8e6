using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A list of codes (see obmeno.services.DataList) that tells which item was clicked: SelectedItem gives
	/// the shown text and the code of the chosen row, and ListItemClick is raised when the user clicks an item.
	/// </summary>
	public class UICodeListBox : ListBox
	{
		/// <summary>Raised when the user clicks an item of the list.</summary>
		public event EventHandler ListItemClick;

		public UICodeListBox()
		{
			IntegralHeight = false;
		}

		/// <summary>The chosen item, or null when none is.</summary>
		public new UICodeListItem SelectedItem
		{
			get
			{
				if (SelectedIndex < 0)
				{
					return null;
				}
				object l_item = base.SelectedItem;
				return new UICodeListItem(GetItemText(l_item), string.IsNullOrEmpty(ValueMember) ? l_item : SelectedValue);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (ListItemClick != null && IndexFromPoint(e.Location) >= 0)
			{
				ListItemClick(this, EventArgs.Empty);
			}
		}
	}
}
