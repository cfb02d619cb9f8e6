using System.Collections.Generic;

namespace obmeno.ui
{
	/// <summary>
	/// The role a screen acts in and whether it may approve; a new role is passed on to the
	/// listeners.
	/// </summary>
	public class RoleControl : IRoleChangeListener
	{
		private string m_role;
		private bool m_approveEnable;
		private List<IRoleChangeListener> m_listeners = new List<IRoleChangeListener>();

		public string getRole()
		{
			return m_role;
		}

		public void setRole(string a_role)
		{
			m_role = a_role;
			foreach (IRoleChangeListener l_listener in m_listeners.ToArray())
			{
				if (l_listener != this)
				{
					l_listener.roleChanged(a_role);
				}
			}
		}

		public void setApproveEnable(bool a_enable)
		{
			m_approveEnable = a_enable;
		}

		public bool isApproveEnable()
		{
			return m_approveEnable;
		}

		public void addListener(IRoleChangeListener a_listener)
		{
			m_listeners.Add(a_listener);
		}

		public void roleChanged(string a_role)
		{
			m_role = a_role;
		}
	}
}
