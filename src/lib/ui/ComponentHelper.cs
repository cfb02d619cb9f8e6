using System;
using System.Windows.Forms;

namespace lib.ui
{
	/// <summary>Helpers for the controls of a screen.</summary>
	public class ComponentHelper
	{
		/// <summary>Takes the items a list was given so far out of it (its designer entries, or those of an earlier fill).</summary>
		public static void removeFirstItems(ListBox a_list)
		{
			a_list.Items.Clear();
		}
	}
}
