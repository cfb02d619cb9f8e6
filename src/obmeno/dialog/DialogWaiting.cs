using System.Windows.Forms;

namespace obmeno.dialog
{
	/// <summary>
	/// The wait cursor over a view while its request is sent; close puts the cursor back.
	/// </summary>
	public class DialogWaiting
	{
		private Control m_owner;

		public DialogWaiting(Control a_owner)
		{
			m_owner = a_owner;
			if (m_owner != null)
			{
				m_owner.Cursor = Cursors.WaitCursor;
			}
		}

		public void close()
		{
			if (m_owner != null)
			{
				m_owner.Cursor = Cursors.Default;
			}
		}
	}
}
