using System.Windows.Forms;

namespace obmeno.ui
{
	/// <summary>
	/// The actions a desk offers on its entries for the role the order action controller acts in;
	/// follows the desk's role.
	/// </summary>
	public class OrderActionControl : IRoleChangeListener
	{
		private string m_controllerRole;
		private EntryLink m_entryLink;
		private Control m_view;
		private string m_role;

		public OrderActionControl(string a_controllerRole, EntryLink a_entryLink, Control a_view)
		{
			m_controllerRole = a_controllerRole;
			m_entryLink = a_entryLink;
			m_view = a_view;
		}

		public void roleChanged(string a_role)
		{
			m_role = a_role;
		}
	}
}
