// Stand-in for the Janus GridEX control, written for this project: the property a column filters on.
namespace Janus.Windows.GridEX
{
	public class FilterableProperty
	{
		private GridEXColumn m_column;

		public FilterableProperty(GridEXColumn a_column)
		{
			m_column = a_column;
		}

		public GridEXColumn Column
		{
			get { return m_column; }
		}
	}
}
