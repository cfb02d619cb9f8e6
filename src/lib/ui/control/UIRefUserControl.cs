using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A panel of user details that follows another field (RefId): its text is the referenced
	/// field's text.
	/// </summary>
	public class UIRefUserControl : Label
	{
		private Control m_ref;

		/// <summary>The field the panel follows.</summary>
		public Control RefId
		{
			get { return m_ref; }
			set
			{
				m_ref = value;
				if (m_ref != null)
				{
					m_ref.TextChanged += delegate { this.Text = m_ref.Text; };
				}
			}
		}
	}
}
