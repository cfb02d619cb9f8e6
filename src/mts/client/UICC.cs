using System;
using System.Collections.Generic;

namespace mts.client
{
	/// <summary>
	/// Links a view to the screens that follow its selection: it holds the selected entities (by id,
	/// or the selected object itself) and tells the linked screens when they should update.
	/// </summary>
	public class UICC
	{
		private Dictionary<string, object> m_entities = new Dictionary<string, object>();
		private object m_entity;

		public event EventHandler UIComponentsUpdate;

		public void setEntity(string a_id, object a_value)
		{
			m_entities[a_id] = a_value;
		}

		public void setEntity(object a_entity)
		{
			m_entity = a_entity;
		}

		public void updateUIComponents()
		{
			if (UIComponentsUpdate != null)
			{
				UIComponentsUpdate(this, EventArgs.Empty);
			}
		}
	}
}
