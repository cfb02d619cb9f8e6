using System.Windows.Forms;
using lib.info;

namespace lib.ui.entity
{
	/// <summary>
	/// What a view does for its data object's fields on the screen: tells the user of a refused value.
	/// </summary>
	public class DboUIAction
	{
		private readonly Control m_owner;

		public DboUIAction(Control a_owner)
		{
			m_owner = a_owner;
		}

		/// <summary>Shows why field a_field refused its value.</summary>
		public void errorListener(string a_field, string a_message)
		{
			MessageBox.Show(m_owner, a_field + ": " + a_message, ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
