using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.collection
{
	/// <summary>
	/// A key-field control of a data-set control (UIDataSetControl.keyFieldControls): the control a key is
	/// typed in; a search control also gives its text as the condition on searchColumn when the data set
	/// is opened by its key fields.
	/// </summary>
	[ToolboxItem(false)]
	public class ControlComponent : Component
	{
		#region fields
		public Control control;
		public bool isSearchControl;
		public string searchColumn = "";
		#endregion

		public ControlComponent()
		{
		}

		public ControlComponent(IContainer a_container)
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}
	}
}
