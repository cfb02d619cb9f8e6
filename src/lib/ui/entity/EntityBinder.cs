namespace lib.ui.entity
{
	/// <summary>
	/// Binds a view's entity parameters to their fields: the header fields (HeaderPanel).
	/// </summary>
	public class EntityBinder
	{
		private readonly EntityHeaderPanel m_headerPanel = new EntityHeaderPanel();

		public EntityHeaderPanel HeaderPanel
		{
			get { return m_headerPanel; }
		}
	}
}
