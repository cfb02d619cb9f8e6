using System.ComponentModel;
using System.Data;

namespace lib.ui.control
{
	/// <summary>
	/// An action on the chosen rows of a grid (such as cancelling them): Activate asks first, and
	/// may cancel, before the rows are deleted.
	/// </summary>
	public class UIRowAction : Component
	{
		public string Text { get; set; }

		public event CancelEventHandler Activate;

		/// <summary>Deletes a_rows unless an Activate handler cancels; whether they were deleted.</summary>
		public bool perform(DataRow[] a_rows)
		{
			CancelEventArgs l_args = new CancelEventArgs();
			if (this.Activate != null)
			{
				this.Activate(this, l_args);
			}
			if (l_args.Cancel)
			{
				return false;
			}
			foreach (DataRow l_row in a_rows)
			{
				l_row.Delete();
			}
			return true;
		}
	}
}
