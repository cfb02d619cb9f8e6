using System.Windows.Forms;

namespace obmeno.ui.sp
{
	/// <summary>
	/// A drop-down list of codes numbered 0, 1, 2 ... in the order they are listed (bill type,
	/// quantity type): Value is the number of the chosen one.
	/// </summary>
	public class SPCodeCombo : ComboBox
	{
		public SPCodeCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		#region Properties
		public int Value
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value < Items.Count ? value : -1; }
		}
		#endregion

		#region Methods
		/// <summary>Lists a_texts (the text of code 0 first) and chooses code 0.</summary>
		public void setItems(params string[] a_texts)
		{
			Items.Clear();
			Items.AddRange(a_texts);
			Value = 0;
		}
		#endregion
	}
}
