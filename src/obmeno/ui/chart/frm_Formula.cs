using System;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui.chart
{
	/// <summary>
	/// The formula window: a property sheet of a formula's skin (its lines' styles and colours).
	/// </summary>
	public class frm_Formula : Form
	{
		#region Fields
		private PropertyGrid m_skin = new PropertyGrid();
		#endregion

		public frm_Formula(object a_skin)
		{
			Text = "Formula";
			Size = new Size(360, 420);
			m_skin.Dock = DockStyle.Fill;
			m_skin.SelectedObject = a_skin;
			Controls.Add(m_skin);
		}

		/// <summary>
		/// Shows the skin's values again after an item of its collections was edited.
		/// </summary>
		public void rendereSkinProp()
		{
			m_skin.Refresh();
		}
	}
}
